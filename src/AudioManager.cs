using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace SaveAmerica
{
    /// <summary>
    /// Plays the game's sound cues through XACT. Initialize builds the engine from the settings
    /// file with its wave bank and sound bank, and adds itself to the game's components so the
    /// engine is updated every frame.
    /// </summary>
    public class AudioManager : GameComponent
    {
        private static AudioEngine audioEngine;
        private static WaveBank waveBank;
        private static SoundBank soundBank;

        private AudioManager(Game game) : base(game) { }

        public static void Initialize(Game game, string settingsFile, string waveBankFile, string soundBankFile)
        {
            audioEngine = new AudioEngine(settingsFile);
            waveBank = new WaveBank(audioEngine, waveBankFile);
            soundBank = new SoundBank(audioEngine, soundBankFile);

            game.Components.Add(new AudioManager(game));
        }

        public static void PlayCue(string cueName)
        {
            soundBank.PlayCue(cueName);
        }

        public override void Update(GameTime gameTime)
        {
            audioEngine.Update();
            base.Update(gameTime);
        }
    }
}
