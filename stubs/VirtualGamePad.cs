// Stand-in for the Xbox gamepad, which this machine does not have: a virtual game controller that
// SDL (inside MonoGame) reports as pad One. Program.Main starts it with the game; it is attached
// only when no controller is connected. Every frame it sets the pad from the keyboard (the key
// table is in the README) and from what a test holds through Held, the sticks and the triggers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    public class VirtualGamePad : GameComponent
    {
        private const string SdlLibrary = "libSDL2-2.0.so.0";
        private const int GameControllerType = 1, AxisCount = 6, ButtonCount = 15;

        [DllImport(SdlLibrary)] private static extern int SDL_NumJoysticks();
        [DllImport(SdlLibrary)] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SdlLibrary)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(SdlLibrary)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(SdlLibrary)] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        // Each button with its key and its SDL game controller button number.
        private static readonly (Buttons Button, Keys Key, int Sdl)[] ButtonKeys =
        {
            (Buttons.A, Keys.Enter, 0), (Buttons.B, Keys.Escape, 1), (Buttons.X, Keys.X, 2),
            (Buttons.Y, Keys.Y, 3), (Buttons.Back, Keys.Back, 4), (Buttons.Start, Keys.Space, 6),
            (Buttons.LeftShoulder, Keys.Q, 9), (Buttons.RightShoulder, Keys.E, 10),
            (Buttons.DPadUp, Keys.W, 11), (Buttons.DPadDown, Keys.S, 12),
            (Buttons.DPadLeft, Keys.A, 13), (Buttons.DPadRight, Keys.D, 14),
        };

        private readonly IntPtr joystick;

        /// <summary>Buttons a test holds down.</summary>
        public readonly HashSet<Buttons> Held = new HashSet<Buttons>();
        /// <summary>Stick positions (Y up) and trigger pulls a test holds.</summary>
        public Vector2 LeftStick, RightStick;
        public float LeftTrigger, RightTrigger;

        private VirtualGamePad(Game game, IntPtr joystick) : base(game)
        {
            this.joystick = joystick;
        }

        /// <summary>
        /// Attaches the pad when no controller is connected and adds it to the game. Returns null
        /// when a real controller is there.
        /// </summary>
        public static VirtualGamePad Start(Game game)
        {
            if (SDL_NumJoysticks() > 0)
                return null;
            VirtualGamePad pad = new VirtualGamePad(game, SDL_JoystickOpen(SDL_JoystickAttachVirtual(GameControllerType, AxisCount, ButtonCount, 0)));
            game.Components.Add(pad);
            return pad;
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            foreach (var (button, key, sdl) in ButtonKeys)
                SDL_JoystickSetVirtualButton(joystick, sdl, (byte)(keys.IsKeyDown(key) || Held.Contains(button) ? 1 : 0));

            Vector2 left = LeftStick + Direction(keys, Keys.Left, Keys.Right, Keys.Down, Keys.Up);
            Vector2 right = RightStick + Direction(keys, Keys.J, Keys.L, Keys.K, Keys.I);
            SetAxis(0, left.X); SetAxis(1, -left.Y);
            SetAxis(2, right.X); SetAxis(3, -right.Y);
            // SDL reads a trigger's whole axis range as released (-1) to pulled (1).
            SetAxis(4, (keys.IsKeyDown(Keys.Z) || Held.Contains(Buttons.LeftTrigger) ? 1 : LeftTrigger) * 2 - 1);
            SetAxis(5, (keys.IsKeyDown(Keys.C) || Held.Contains(Buttons.RightTrigger) ? 1 : RightTrigger) * 2 - 1);
            base.Update(gameTime);
        }

        private static Vector2 Direction(KeyboardState keys, Keys left, Keys right, Keys down, Keys up)
        {
            return new Vector2((keys.IsKeyDown(right) ? 1 : 0) - (keys.IsKeyDown(left) ? 1 : 0),
                               (keys.IsKeyDown(up) ? 1 : 0) - (keys.IsKeyDown(down) ? 1 : 0));
        }

        private void SetAxis(int axis, float value)
        {
            value = MathHelper.Clamp(value, -1, 1);
            SDL_JoystickSetVirtualAxis(joystick, axis, (short)(value < 0 ? value * -short.MinValue : value * short.MaxValue));
        }
    }
}
