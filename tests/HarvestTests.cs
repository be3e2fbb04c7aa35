/*
 * Checks that harvesting commits one .asset file per distinct text under dataPath/"Original
 * English"/level name. It includes text on an inactive object and skips objects without a
 * TextMesh.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HarvestTests : SceneTest
{
    [Fact]
    public void HarvestCommitsEachDistinctTextOnceAndNoBlank() {
        // A fresh folder keeps files from earlier runs out of the count; the test deletes it at
        // the end.
        Application.dataPath = Path.Combine(Path.GetTempPath(), "HarvestTests" + System.Guid.NewGuid());
        Application.loadedLevelName = "Castle";
        string[] Texts = { "Welcome", "Hello", "Welcome" };
        foreach (string Text in Texts) {
            new GameObject("Sign").AddComponent<TextMesh>().text = Text;
        }
        new GameObject("Hidden Sign").AddComponent<TextMesh>().text = "Secret";
        // Find is called before SetActive(false) because Find skips inactive objects.
        GameObject.Find("Hidden Sign").SetActive(false);
        new GameObject("No Text");

        Tracker.HarvestTextFromObjtsInSceneM();

        string[] Committed = Directory.GetFiles(Path.Combine(Application.dataPath, "Original English", "Castle"));
        Assert.Equal(new[] { "Hello", "Secret", "Welcome" }, Committed.Select(File.ReadAllText).OrderBy(T => T));
        Assert.All(Committed, F => Assert.EndsWith(".asset", F));
        Directory.Delete(Application.dataPath, true);
    }
}
