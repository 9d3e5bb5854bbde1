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
            Game1.IsExit = false;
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
            // MonoGame is made for one game a process. It shuts its sound down with the game but
            // remembers it as started, and it leaves the game's GL context to be deleted by the
            // next game's loop, after SDL has closed the display: undo both for the next game.
            typeof(SoundEffect).GetField("_systemState", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
            ((IList)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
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

        /// <summary>Presses and releases a button, as a player would.</summary>
        public IEnumerable Press(Buttons button)
        {
            Pad.Held.Add(button);
            foreach (object frame in Frames(3)) yield return frame;
            Pad.Held.Remove(button);
            foreach (object frame in Frames(3)) yield return frame;
        }

        /// <summary>Starts the game on the map, as the briefing hands over to it.</summary>
        public IEnumerable ToMap()
        {
            CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.GameMap;
            return Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.GameMap && Map != null, 600, "the map");
        }

        /// <summary>Steers the pointer with the left stick until it stands on the point.</summary>
        public IEnumerable PointAt(Vector2 target)
        {
            Pointer pointer = Field<Pointer>(Map, "pointer");
            for (int i = 0; Vector2.Distance(pointer.Location, target) > 4; i++)
            {
                Assert.True(i < 600, "Pointer did not reach " + target);
                Vector2 step = (target - pointer.Location) / 40f;
                Pad.LeftStick = new Vector2(MathHelper.Clamp(step.X, -1, 1), -MathHelper.Clamp(step.Y, -1, 1));
                yield return null;
            }
            Pad.LeftStick = Vector2.Zero;
            foreach (object frame in Frames(3)) yield return frame;
        }

        public GameMapHandler Map { get { return Field<GameMapHandler>(Game1, "gameMapHandler"); } }

        public object PopUps { get { return Field<object>(Game1, "popUpHandler"); } }

        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }
    }
}
