using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SaveAmerica.Tests
{
    /// <summary>
    /// Runs Game1 the way Program.Main does, with the virtual pad, and steps a test's script by
    /// one frame on every Update. A script yields once a frame; the game exits when it ends.
    /// </summary>
    public sealed class Play : GameComponent
    {
        public readonly Game1 Game1;
        public readonly VirtualGamePad Pad;
        private readonly IEnumerator steps;

        private Play(Game1 game, VirtualGamePad pad, Func<Play, IEnumerable> script) : base(game)
        {
            Game1 = game;
            Pad = pad;
            steps = script(this).GetEnumerator();
        }

        public static void Run(Func<Play, IEnumerable> script)
        {
            CurrentGameInfo.ResetGame();
            CurrentGameInfo.Tutorial = false;
            CurrentGameInfo.PopUpState = false;
            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
            CurrentGameInfo.ProcessSelection = CurrentGameInfo.PointerLocation.None;
            CurrentGameInfo.CheckedTrial = false;
            CurrentGameInfo.StorageSelected = true;
            CurrentGameInfo.HintsEnabled = true;
            Game1.IsExit = false;
            // No gear: what a new player has.
            Game1.Achievements = new PresidentJohnAmericaSave();
            Game1.UpdateLoadedInformation();
            try
            {
                using (Game1 game = new Game1())
                {
                    VirtualGamePad pad = VirtualGamePad.Start(game);
                    game.Components.Add(new Play(game, pad, script));
                    try
                    {
                        game.Run();
                    }
                    finally
                    {
                        MediaPlayer.Stop();
                    }
                }
            }
            finally
            {
                // MonoGame is made for one game a process. It shuts its sound down with the game
                // but remembers it as started, and it leaves the game's GL context to be deleted by
                // the next game's loop, after SDL has closed the display: undo both.
                typeof(SoundEffect).GetField("_systemState", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
                ((IList)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (!steps.MoveNext())
                Game.Exit();
        }

        public static IEnumerable Frames(int count)
        {
            for (int i = 0; i < count; i++)
                yield return null;
        }

        /// <summary>Yields until the condition holds, failing after the given frames.</summary>
        public static IEnumerable Until(Func<bool> condition, int frames, string what)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < frames, "Timed out waiting for " + what);
                yield return null;
            }
        }

        /// <summary>
        /// Plays on the map until the condition holds, turning off with X the hint that the map
        /// shows at its 400th update.
        /// </summary>
        public IEnumerable Playing(Func<bool> condition, int frames, string what)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < frames, "Timed out waiting for " + what);
                if (CurrentGameInfo.PopUpState && CurrentGameInfo.WhichPopUpMenu == CurrentGameInfo.PopUpMenu.Hints && CurrentGameInfo.UpdatesSincePopUp > 30)
                    foreach (object frame in Press(Buttons.X)) yield return frame;
                yield return null;
            }
        }

        /// <summary>
        /// Presses and releases a button, as a player would. It is held until the game has read it
        /// down, and let go until the game has read it up: a slow frame may run several updates
        /// on one reading of the pad.
        /// </summary>
        public IEnumerable Press(Buttons button)
        {
            Pad.Held.Add(button);
            foreach (object frame in Until(() => Game1.Input[0].CurrentGamePadState.IsButtonDown(button), 30, button + " down")) yield return frame;
            Pad.Held.Remove(button);
            foreach (object frame in Until(() => Game1.Input[0].CurrentGamePadState.IsButtonUp(button), 30, button + " up")) yield return frame;
        }

        /// <summary>
        /// Loads the menu (where the game checks for the trial) and goes on to the map, as the
        /// briefing hands over to it.
        /// </summary>
        public IEnumerable ToMap()
        {
            CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
            foreach (object f in Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 60, "the menu")) yield return f;
            CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.GameMap;
            foreach (object f in Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.GameMap, 60, "the map")) yield return f;
            foreach (object f in Frames(2)) yield return f;
        }

        /// <summary>Points at a spot of the map and presses A there.</summary>
        public IEnumerable PressAt(Vector2 spot, CurrentGameInfo.PointerLocation expected)
        {
            foreach (object f in PointAt(spot)) yield return f;
            Assert.Equal(expected, CurrentGameInfo.pointerLocation);
            foreach (object f in Press(Buttons.A)) yield return f;
        }

        /// <summary>Steers the pointer with the left stick until it stands on the point.</summary>
        public IEnumerable PointAt(Vector2 target)
        {
            Pointer pointer = Field<Pointer>(Map, "pointer");
            for (int i = 0; !Near(pointer.Location.X, target.X) || !Near(pointer.Location.Y, target.Y); i++)
            {
                Assert.True(i < 600, "Pointer did not reach " + target + " from " + pointer.Location);
                // Past the pad's dead zone, and slower near the point.
                Pad.LeftStick = new Vector2(Steer(target.X - pointer.Location.X), -Steer(target.Y - pointer.Location.Y));
                yield return null;
            }
            Pad.LeftStick = Vector2.Zero;
            foreach (object frame in Until(() => Game1.Input[0].CurrentGamePadState.ThumbSticks.Left == Vector2.Zero, 30, "the stick to rest")) yield return frame;
        }

        private static bool Near(float a, float b) => System.Math.Abs(a - b) <= 3;

        private static float Steer(float distance) =>
            System.Math.Abs(distance) <= 2 ? 0 : System.Math.Sign(distance) * MathHelper.Clamp(0.3f + System.Math.Abs(distance) / 40f, 0.3f, 1f);

        public GameMapHandler Map { get { return Field<GameMapHandler>(Game1, "gameMapHandler"); } }

        public object PopUps { get { return Field<object>(Game1, "popUpHandler"); } }

        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }
    }
}
