/*
 * Provides the shared base for pop-up screens: a grab bag of fonts, icons, controller-button
 * images, item images in locked/unlocked pairs, regional leader portraits and the John animations
 * that subclasses draw from. The constructor centres the screen on the viewport and then calls the
 * virtual LoadContent, so every new instance loads all of these assets through
 * Game1.Loader.Content before a subclass constructor body runs. Update keeps the talking-head
 * animation's looping flag in step with CurrentGameInfo.JohnTalking, while Draw does nothing here
 * and is left for subclasses to fill in. Menu selection state lives in protected fields that
 * subclasses read and change.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    /// <summary>
    /// Holds no drawing logic of its own; a subclass overrides LoadContent, Update and Draw and
    /// relies on the protected fields being set by this class's LoadContent.
    /// </summary>
    public class PopUpScreen
    {
        /// <summary>
        /// The four fonts are the same face at different sizes: pericles is the 14 asset,
        /// periclesMedium the 16, pericles24 the 24 and periclesLarge the 36.
        /// </summary>
        protected SpriteFont pericles;
        protected SpriteFont periclesMedium;
        protected SpriteFont periclesLarge;
        protected SpriteFont pericles24;
        protected Texture2D popupBG;
        protected Texture2D metalSlab;
        protected Texture2D oilIcon;
        protected Texture2D productIcon;
        protected Texture2D foodIcon;
        protected Texture2D trophyIcon;
        protected Texture2D moneyIcon;

        protected Texture2D box;
        protected Texture2D rightTrigger;
        protected Texture2D leftTrigger;
        protected Texture2D xButton;
        protected Texture2D yButton;
        protected Texture2D aButton;
        protected Texture2D rightShoulder;
        protected Texture2D leftShoulder;
        protected Texture2D rightThumbstick;
        protected Texture2D leftThumbstick;
        protected Texture2D fearMeter;
        protected Texture2D heart;
        protected Texture2D skull;
        protected Texture2D buyArrow;
        protected Texture2D sellArrow;
        /// <summary>
        /// Each item below comes as an Unlocked/Locked texture pair so a screen can choose one
        /// image per item from whether that item is available.
        /// </summary>
        protected Texture2D ammoUnlocked;
        protected Texture2D ammoLocked;
        protected Texture2D nobelUnlocked;
        protected Texture2D nobelLocked;
        protected Texture2D adamanUnlocked;
        protected Texture2D adamanLocked;
        protected Texture2D bootsUnlocked;
        protected Texture2D bootsLocked;
        protected Texture2D girlUnlocked;
        protected Texture2D girlLocked;
        protected Texture2D glassesUnlocked;
        protected Texture2D glassesLocked;
        protected Texture2D headsetUnlocked;
        protected Texture2D headsetLocked;
        protected Texture2D jetUnlocked;
        protected Texture2D jetLocked;
        protected Texture2D navUnlocked;
        protected Texture2D navLocked;
        protected Texture2D phoneUnlocked;
        protected Texture2D phoneLocked;
        protected Texture2D swordUnlocked;
        protected Texture2D swordLocked;
        protected Texture2D pistolUnlocked;
        protected Texture2D pistolLocked;
        protected Texture2D weaponsUnlocked;
        protected Texture2D weaponsLocked;
        protected Texture2D cigarUnlocked;
        protected Texture2D cigarLocked;

        protected Texture2D LeaderChina;
        protected Texture2D LeaderAustralia;
        protected Texture2D LeaderJapan;
        protected Texture2D LeaderNorthKorea;
        protected Texture2D LeaderIndia;
        protected Texture2D LeaderRussia;
        protected Texture2D LeaderMiddleEast;
        protected Texture2D LeaderEurope;
        protected Texture2D LeaderEngland;
        protected Texture2D LeaderFrance;
        protected Texture2D LeaderAfrica;
        protected Texture2D LeaderSouthAmerica;
        protected Texture2D LeaderMexico;
        protected Texture2D LeaderCanada;

        /// <summary>
        /// All four animations are built in LoadContent with the same frame value and flag; only
        /// JohnHead has its looping changed afterwards, in Update.
        /// </summary>
        protected Animation JohnThreaten;
        protected Animation JohnSword;
        protected Animation John;
        protected Animation JohnHead;
        /// <summary>
        /// The two players are declared here but not assigned in this class, so a subclass must
        /// create them before use.
        /// </summary>
        protected AnimationPlayer headPlayer;
        protected AnimationPlayer johnPlayer;
        /// <summary>
        /// minSelectableEntry is set to 0 in the constructor, and maxSelectableEntry is never
        /// assigned here, so it stays 0 until a subclass sets it; the two give the range a
        /// subclass's whichEntry is meant to move within.
        /// </summary>
        protected int minSelectableEntry;
        protected int maxSelectableEntry;
        /// <summary>
        /// Starts at 1 rather than at minSelectableEntry, so a subclass that uses this value as-is
        /// opens with the second entry highlighted.
        /// </summary>
        protected int whichEntry = 1;
        /// <summary>
        /// Created empty with each instance; subclasses add their own entry labels.
        /// </summary>
        protected List<string> menuEntries = new List<string>();

        protected Vector2 position;
        protected Vector2 entryPosition;
        /// <summary>
        /// Wraps the position field so subclasses can move the screen's anchor point; the setter
        /// does no clamping.
        /// </summary>
        protected Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public PopUpScreen()
        {
            // Dividing by 2f gives a float centre, so a 1280 by 720 viewport gives (640, 360) and
            // an odd width such as 1281 keeps the half pixel, giving 640.5.
            position = new Vector2(Camera.ViewPortWidth / 2f, Camera.ViewPortHeight / 2f);
            minSelectableEntry = 0;
            // A virtual call from a constructor runs a subclass override before that subclass's
            // constructor body, so an override must not depend on anything the subclass
            // constructor sets.
            LoadContent();
        }

        /// <summary>
        /// Every field loaded here is only set if an override calls base.LoadContent; skipping it
        /// leaves these textures, fonts and animations null.
        /// </summary>
        public virtual void LoadContent()
        {
            pericles = Game1.Loader.Content.Load<SpriteFont>("Pericles14");
            periclesMedium = Game1.Loader.Content.Load<SpriteFont>("Pericles16");
            pericles24 = Game1.Loader.Content.Load<SpriteFont>("Pericles24");
            periclesLarge = Game1.Loader.Content.Load<SpriteFont>("Pericles36");

            // Icon and HUD images live under different asset folders, so the folder prefix in each
            // name must match the content project's layout.
            popupBG = Game1.Loader.Content.Load<Texture2D>("popupscreen");
            oilIcon = Game1.Loader.Content.Load<Texture2D>("Icons/oil");
            productIcon = Game1.Loader.Content.Load<Texture2D>("Icons/product");
            foodIcon = Game1.Loader.Content.Load<Texture2D>("Icons/food");
            trophyIcon = Game1.Loader.Content.Load<Texture2D>("Icons/trophy");
            moneyIcon = Game1.Loader.Content.Load<Texture2D>("Icons/moneyIcon");
            metalSlab = Game1.Loader.Content.Load<Texture2D>("HUD/metalslab");
            // These are the gamepad prompt images, used to show which button or stick does what on
            // a screen.
            leftTrigger = Game1.Loader.Content.Load<Texture2D>("Icons/xboxControllerLeftTrigger");
            rightTrigger = Game1.Loader.Content.Load<Texture2D>("Icons/xboxControllerRightTrigger");
            xButton = Game1.Loader.Content.Load<Texture2D>("HUD/xboxControllerButtonX");
            yButton = Game1.Loader.Content.Load<Texture2D>("HUD/xboxControllerButtonY");
            aButton = Game1.Loader.Content.Load<Texture2D>("HUD/xboxControllerButtonA");
            leftShoulder = Game1.Loader.Content.Load<Texture2D>("Icons/xboxControllerLeftShoulder");
            rightShoulder = Game1.Loader.Content.Load<Texture2D>("Icons/xboxControllerRightShoulder");
            leftThumbstick = Game1.Loader.Content.Load<Texture2D>("Icons/xboxControllerLeftThumbstick");
            rightThumbstick = Game1.Loader.Content.Load<Texture2D>("Icons/xboxControllerRightThumbstick");
            buyArrow = Game1.Loader.Content.Load<Texture2D>("HUD/buyarrow2");
            sellArrow = Game1.Loader.Content.Load<Texture2D>("HUD/sellarrow2");

            ammoUnlocked = Game1.Loader.Content.Load<Texture2D>("President/AmmoUnlocked");
            ammoLocked = Game1.Loader.Content.Load<Texture2D>("President/AmmoLocked");

            nobelUnlocked = Game1.Loader.Content.Load<Texture2D>("President/NobelUnlocked");
            nobelLocked = Game1.Loader.Content.Load<Texture2D>("President/NobelLocked");

            adamanUnlocked = Game1.Loader.Content.Load<Texture2D>("President/AdamanUnlocked");
            adamanLocked = Game1.Loader.Content.Load<Texture2D>("President/AdamanLocked");

            bootsUnlocked = Game1.Loader.Content.Load<Texture2D>("President/BootsUnlocked");
            bootsLocked = Game1.Loader.Content.Load<Texture2D>("President/BootsLocked");

            girlUnlocked = Game1.Loader.Content.Load<Texture2D>("President/GirlUnlocked");
            girlLocked = Game1.Loader.Content.Load<Texture2D>("President/GirlLocked");

            glassesUnlocked = Game1.Loader.Content.Load<Texture2D>("President/GlassesUnlocked");
            glassesLocked = Game1.Loader.Content.Load<Texture2D>("President/GlassesLocked");

            headsetUnlocked = Game1.Loader.Content.Load<Texture2D>("President/HeadsetUnlocked");
            headsetLocked = Game1.Loader.Content.Load<Texture2D>("President/HeadsetLocked");

            jetUnlocked = Game1.Loader.Content.Load<Texture2D>("President/JetUnlocked");
            jetLocked = Game1.Loader.Content.Load<Texture2D>("President/JetLocked");

            navUnlocked = Game1.Loader.Content.Load<Texture2D>("President/NavUnlocked");
            navLocked = Game1.Loader.Content.Load<Texture2D>("President/NavLocked");

            phoneUnlocked = Game1.Loader.Content.Load<Texture2D>("President/PhoneUnlocked");
            phoneLocked = Game1.Loader.Content.Load<Texture2D>("President/PhoneLocked");

            swordUnlocked = Game1.Loader.Content.Load<Texture2D>("President/SwordUnlocked");
            swordLocked = Game1.Loader.Content.Load<Texture2D>("President/SwordLocked");

            pistolUnlocked = Game1.Loader.Content.Load<Texture2D>("President/PistolUnlocked");
            pistolLocked = Game1.Loader.Content.Load<Texture2D>("President/PistolLocked");

            weaponsUnlocked = Game1.Loader.Content.Load<Texture2D>("President/WeaponsUnlocked");
            weaponsLocked = Game1.Loader.Content.Load<Texture2D>("President/WeaponsLocked");

            // Unlike the other pairs, the unlocked cigar image comes from the JohnHeadCigarTalk2
            // asset rather than a matching CigarUnlocked name.
            cigarUnlocked = Game1.Loader.Content.Load<Texture2D>("President/JohnHeadCigarTalk2");
            cigarLocked = Game1.Loader.Content.Load<Texture2D>("President/CigarLocked");

            // One portrait is loaded for each region field declared above, fourteen in all, in a
            // different order from the declarations.
            LeaderChina = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderChina");
            LeaderAustralia = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderAustralia");
            LeaderNorthKorea = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderNorthKorea");
            LeaderJapan = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderJapan");
            LeaderRussia = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderRussia");
            LeaderEurope = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderEurope");
            LeaderFrance = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderFrance");
            LeaderEngland = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderEngland");
            LeaderAfrica = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderAfrica");
            LeaderCanada = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderCanada");
            LeaderMexico = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderMexico");
            LeaderSouthAmerica = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderSouthAmerica");
            LeaderMiddleEast = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderMiddleEast");
            LeaderIndia = Game1.Loader.Content.Load<Texture2D>("HUD/LeaderIndia");

            // Each animation wraps a sprite-sheet texture; the 0.06 value and false flag are
            // passed unchanged to every one of the four.
            JohnThreaten = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JohnThreaten"), .06f, false);
            JohnSword = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JohnTradeSword"), .06f, false);
            John = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JohnTrade"), .06f, false);
            JohnHead = new Animation(Game1.Loader.Content.Load<Texture2D>("President/JohnHeadSpritesheet"), .06f, false);
            fearMeter = Game1.Loader.Content.Load<Texture2D>("HUD/fearmeter");
            heart = Game1.Loader.Content.Load<Texture2D>("Icons/heart");
            skull = Game1.Loader.Content.Load<Texture2D>("Icons/skull");
            // The Square asset is a plain texture that a screen can stretch to fill rectangles
            // such as highlight boxes.
            box = Game1.Loader.Content.Load<Texture2D>("Square");
        }

        /// <summary>
        /// Runs once per frame; a subclass override must call base.Update to keep the head
        /// animation in step with the talking flag.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            // Copying the flag every frame means JohnHead loops only while JohnTalking is true and
            // stops looping on the first update after it turns false; an override that skips this
            // leaves the flag as it last was.
            if(CurrentGameInfo.JohnTalking == true)
            {
                JohnHead.IsLooping = true;
            }
            else
            {
                JohnHead.IsLooping = false;
            }
        }

        /// <summary>
        /// Draws nothing here; each subclass supplies its own drawing using the assets and position
        /// set up above.
        /// </summary>
        public virtual void Draw(GameTime gameTime)
        {
            
        }
    }
}
