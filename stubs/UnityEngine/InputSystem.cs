// Stand-in for Unity's Input System package: the gamepads connected to this machine, which the
// caller adds or removes.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class Gamepad
    {
        public static readonly List<Gamepad> all = new List<Gamepad>();
    }
}
