/*
 * Builds the starting state of the world map: texture and animation slots, the timers and flags
 * that the game logic counts with, fourteen countries with their map positions, achievement text
 * and flight paths, fixed terrorist marker rectangles, and the hint pages shown to the player.
 * Field initializers run first. The constructor then sets the camera bounds, creates the object
 * collections and loads the music list. Next it creates each Country, and only after that does it
 * assign the country data, because every later assignment dereferences a country object. All
 * positions are hard-coded pixel values on a 1280 by 720 map.
 */
using System.Collections.Generic;
using System.Linq;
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
    public partial class GameMapHandler
    {
        /// <summary>
        /// Three texture slots. Nothing in this constructor loads them, so they stay null until
        /// something assigns them.
        /// </summary>
        public Texture2D[] Events = new Texture2D[3];
        /// <summary>
        /// This array and the three below each hold five texture slots, which this constructor also
        /// leaves null.
        /// </summary>
        public Texture2D[] California = new Texture2D[5];
        public Texture2D[] Texas = new Texture2D[5];
        public Texture2D[] Chicago = new Texture2D[5];
        public Texture2D[] NewYork = new Texture2D[5];

        /// <summary>
        /// Four animation slots that start null.
        /// </summary>
        public Animation[] CanadaAnimals = new Animation[4];
        /// <summary>
        /// A fixed point at (195, 90) in the same pixel space as MapSize. It sits in the upper left
        /// of the map, above and left of Canada's position at (248, 176).
        /// </summary>
        private Vector2 animalsLocation = new Vector2(195, 90);

        /// <summary>
        /// These are the 1280 by 720 world bounds. Rectangle is a struct, so the constructor gives
        /// the camera a copy, and changing this field later does not change the camera's bounds
        /// unless it is assigned again.
        /// </summary>
        public Rectangle MapSize = new Rectangle(0, 0, 1280, 720);

        /// <summary>
        /// Both counters start at zero for a new map. Nothing here resets them, so building a new
        /// handler is what starts them over.
        /// </summary>
        public int UpdateDealCounter = 0;
        public int UpdateEventsCounter = 0;
        /// <summary>
        /// The location starts at the origin until an event position is set. EventGoing starts
        /// false, so no event is active when the map is built.
        /// </summary>
        public Vector2 EventLocation = new Vector2(0, 0);
        public bool EventGoing = false;
        /// <summary>
        /// An event length of 900 updates, paired with EventDurationCounter, which starts at zero.
        /// </summary>
        public int EventDuration = 900;
        public int EventDurationCounter = 0;
        /// <summary>
        /// Terrorist timing: a showing lasts 240 updates and the next one is spaced 1200 updates
        /// from the last. Both counters start at zero.
        /// </summary>
        private int TerroristDuration = 240;
        private int TerroristDurationCounter = 0;
        private int UpdatesUntilNextTerrorist = 1200;
        private int UpdatesSinceLastTerrorist = 0;
        /// <summary>
        /// Fifteen fixed 50 by 50 markers, filled near the end of the constructor. Each one lies
        /// inside the 1280 by 720 map; the farthest reach x 1052 and y 668.
        /// </summary>
        private Rectangle[] TerroristDrawRect = new Rectangle[15];

        /// <summary>
        /// Three pointer-mode flags, all false, so the pointer starts with no country or selection
        /// mode active.
        /// </summary>
        private bool pointerIsCountry = false;
        private bool pointerIsCountryDependantSelection = false;
        private bool pointerIsInstantSelection = false;

        /// <summary>
        /// Four hint lines. The constructor builds its hint pages in a local array with the same
        /// name, so this field is not filled by the constructor.
        /// </summary>
        private string[] hints = new string[4];

        /// <summary>
        /// Neither threaten mode nor schmooze mode is on when the map is built.
        /// </summary>
        private bool threatening = false;
        private bool schmoozing = false;

        /// <summary>
        /// Drilling starts off, and its elapsed-update counter starts at zero.
        /// </summary>
        private bool DrillingAlaska = false;
        private int UpdatesSinceDrill = 0;

        private int AnimalSingUpdates = 0;

        /// <summary>
        /// The alarm starts fully transparent, with its opacity direction set to rise and the alarm
        /// itself silent.
        /// </summary>
        private float AlarmOpacity = 0;
        private bool AlarmOpacityGoingUp = true;
        private bool AlarmSounding = false;

        /// <summary>
        /// End-state timers. The elapsed counters start at zero, the World War III explosion timer
        /// starts at 5 and the fireworks timer starts at 10.
        /// </summary>
        private int UpdatesSinceWW3 = 0;
        private int WW3ExplosionTimer = 5;
        private int WinGameFireWorksTimer = 10;
        private int UpdatesSinceWonGame = 0;

        /// <summary>
        /// Elapsed-update counters for the two video sequences, both starting at zero.
        /// </summary>
        private int UpdatesSinceMissileVideo = 0;
        private int UpdatesSinceInvasionVideo = 0;

        /// <summary>
        /// The general update counter for this handler, starting at zero.
        /// </summary>
        private int updates = 0;

        /// <summary>
        /// Background track asset paths, which the constructor fills with eight entries.
        /// PreviousSongIndex starts at 0, the first of them.
        /// </summary>
        private List<string> Music = new List<string>();
        /// <summary>
        /// A gap of 300 updates between songs, paired with UpdatesSinceSongEnded, which starts at
        /// zero.
        /// </summary>
        private int UpdatesBetweenSongs = 300;
        private int UpdatesSinceSongEnded = 0;
        private int PreviousSongIndex = 0;

        /// <summary>
        /// Fourteen tutorial clip slots that stay null until assigned. The index starts at the
        /// first slot, 0.
        /// </summary>
        private int TutorialAudioIndex = 0;
        private string[] TutorialAudio = new string[14];

        /// <summary>
        /// The first goods event is set 1000 updates out, paired with UpdatesSinceLastGoodsEvent,
        /// which starts at zero.
        /// </summary>
        private int UpdatesUntilNextGoodsEvent = 1000;
        private int UpdatesSinceLastGoodsEvent = 0;

        /// <summary>
        /// Three trial audio flags, all false at the start.
        /// </summary>
        private bool PlayedTrialAudio1 = false;
        private bool PlayedTrialAudio2 = false;
        private bool PlayedTrialAudio3 = false;

        /// <summary>
        /// The order matters. Camera bounds and collections come first and the countries are
        /// created next. Only then are their achievement text, routes and other fields assigned,
        /// because each of those assignments reaches through a country reference that must already
        /// exist. Every hint page is added to CurrentGameInfo.hints each time this constructor
        /// runs.
        /// </summary>
        public GameMapHandler()
        {
            // The camera gets its copy of the 1280 by 720 bounds before anything else is built.
            Camera.WorldRectangle = MapSize;

            // Each object list is paired with an int queue. Every collection, plus moviesToPlay,
            // is created empty here, so code that runs after construction finds them non-null.
            missiles = new List<Missile>(); explodeMissiles = new Queue<int>();
            explosions = new List<MissileExplosion>(); destroyExplosions = new Queue<int>();
            parachutes = new List<Parachute>(); destroyParachutes = new Queue<int>();
            planes = new List<Plane>(); destroyPlanes = new Queue<int>();
            choppers = new List<InvasionChopper>(); destroyChoppers = new Queue<int>();
            smoke = new List<Smoke>(); destroySmoke = new Queue<int>();
            fireworks = new List<FireWork>(); destroyFireworks = new Queue<int>();
            moviesToPlay = new Queue<string>();

            // Eight paths, at indexes 0 to 7. PreviousSongIndex 0 refers to the first.
            Music.Add("Audio/BackgroundMusic01"); Music.Add("Audio/BackgroundMusic02");
            Music.Add("Audio/BackgroundMusic03"); Music.Add("Audio/BackgroundMusic04");
            Music.Add("Audio/BackgroundMusic05"); Music.Add("Audio/BackgroundMusic06");
            Music.Add("Audio/BackgroundMusic07"); Music.Add("Audio/BackgroundMusic08");

            //Canada:
            Canada = new Country(0, 0, 4,
                1.0, 1.0, 1.0,
                1.7, "Canada",
                new Vector2(248, 176));
            
            //Mexico:
            Mexico = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                1.4, "Mexico",
                new Vector2(182, 345));
            
            //South America:
            SouthAmerica = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                1.4, "South America",
                new Vector2(309, 485));
            
            //Europe:
            Euro = new Country(0, 0, 4,
                1.0, 1.0, 1.0,
                1.9, "Europe",
                new Vector2(597, 255));
            
            //England:
            England = new Country(0, 0, 4,
                1.0, 1.0, 1.0,
                1.6, "England",
                new Vector2(520, 235));
            
            //France:
            France = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                2.1, "France",
                new Vector2(538, 268));
            
            //Opec Nations:
            Opec = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                1.1, "Middle East",
                new Vector2(718, 321));
            
            //Africa:
            Africa = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                1.3, "Africa",
                new Vector2(583, 384));
            
            //Russia:
            Russia = new Country(0, 0, 5,
                1.0, 1.0, 1.0,
                2.0, "Russia",
                new Vector2(725, 222));
            
            //China:
            China = new Country(0, 0, 5,
                1.0, 1.0, 1.0,
                3.0, "China",
                new Vector2(890, 324));
            
            //India:
            India = new Country(0, 0, 5,
                1.0, 1.0, 1.0,
                2.0, "India",
                new Vector2(798, 359));
            
            //North Korea:
            NorthKorea = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                1.0, "North Korea",
                new Vector2(888, 389));
            
            //Australia:
            Australia = new Country(0, 0, 4,
                1.0, 1.0, 1.0,
                1.7, "Australia",
                new Vector2(981, 543));
            
            //Japan:
            Japan = new Country(0, 0, 3,
                1.0, 1.0, 1.0,
                1.7, "Japan",
                new Vector2(984, 309));
            #region AchievementText
            // Two styles of achievement text follow. One-off goals, as here, put a second line in
            // achievementProgress and set achProg to false. Counted goals instead set achieveProg1
            // and achieveProg2. Six countries use the first style and eight use the second.
            Canada.achievementName = "Dirty, Angry Cartoon Animals";
            Canada.achievementDescription = "Mutate loveable forest creatures";
            Canada.achievementProgress = "into a Canadian Death Squad.";
            Canada.achProg = false;

            // In the counted style, the number in achieveProg2 repeats the goal from the
            // description, here 10. Both strings must change together if the target changes.
            Mexico.achievementName = "The Mexican Standoff";
            Mexico.achievementDescription = "Schmooze or Threaten Mexico 10 times.";
            Mexico.achieveProg1 = "Completion:";
            Mexico.achieveProg2 = "/ 10.";

            SouthAmerica.achievementName = "Some Mettle for Some Metal";
            SouthAmerica.achievementDescription = "Send help to South America 30 times.";
            SouthAmerica.achieveProg1 = "Completion:";
            SouthAmerica.achieveProg2 = "/ 30.";

            Euro.achievementName = "John America Loves Making Love.";
            Euro.achievementDescription = "Get 5 different countries to LOVE America.";
            Euro.achieveProg1 = "Completion:";
            Euro.achieveProg2 = "/ 5.";

            // The total of 3 in achieveProg2 matches the three times of need named in the
            // description.
            England.achievementName = "Sir President John America";
            England.achievementDescription = "Send help to England during all 3 times of need.";
            England.achieveProg1 = "Completion:";
            England.achieveProg2 = "/ 3.";

            France.achievementName = "Make the World a Less Stinky Place";
            France.achievementDescription = "Bomb France 10 times.";
            France.achieveProg1 = "Completion:";
            France.achieveProg2 = "/ 10.";

            // One-off style, like Canada: the second line goes in achievementProgress and achProg
            // is false.
            Opec.achievementName = "President. Man. Mercenary.";
            Opec.achievementDescription = "Kill Jasef Al-Zabar Ali-Baba Bin-Laden Al-Huessen";
            Opec.achievementProgress = "He's still out there...";
            Opec.achProg = false;

            Africa.achievementName = "We do it for the children.";
            Africa.achievementDescription = "Police Africa during crisis 4 times.";
            Africa.achieveProg1 = "Completion:";
            Africa.achieveProg2 = "/ 4.";

            // This goal names a count of 10 but uses the one-off style. No "Completion:" pair is
            // set, so the count appears only in the description text.
            Russia.achievementName = "Legal Arms Dealing.  Sort Of.";
            Russia.achievementDescription = "Buy at least 10 Product from Russia";
            Russia.achievementProgress = "while the USA is invading a country.";
            Russia.achProg = false;

            China.achievementName = "To the Victor Go the Spoils";
            China.achievementDescription = "Invade China without starting";
            China.achievementProgress = "World War III.";
            China.achProg = false;

            India.achievementName = "Swindle the Swindler";
            India.achievementDescription = "Buy Product from India, then sell";
            India.achievementProgress = "product back to them at a profit.";
            India.achProg = false;

            NorthKorea.achievementName = "Fuel Rocket Research";
            NorthKorea.achievementDescription = "Sell 40 Oil to North Korea.";
            NorthKorea.achieveProg1 = "Completion:";
            NorthKorea.achieveProg2 = "/ 40.";

            Australia.achievementName = "Elite Boots, Elite Trousers, Elite Mindset";
            Australia.achievementDescription = "Buy 100 Product from Australia.";
            Australia.achieveProg1 = "Completion:";
            Australia.achieveProg2 = "/ 100.";

            Japan.achievementName = "World War II All Over Again";
            Japan.achievementDescription = "Instill maximum Fear of America in Japan,";
            Japan.achievementProgress = "and then make them Love you all over again.";
            Japan.achProg = false;
            #endregion
            #region Routes
            // Routes are lists of waypoints in map pixels, added in order. After its MissileRoute,
            // each country gets three MissileFinalWaypoint entries at indexes 0 to 2. Canada's
            // path first heads up and left to (133, 72) and (140, 50), then turns back east before
            // its end points.
            Canada.MissileRoute.Add(new Vector2(246, 153));
            Canada.MissileRoute.Add(new Vector2(215, 115));
            Canada.MissileRoute.Add(new Vector2(149, 101));
            Canada.MissileRoute.Add(new Vector2(133, 72));
            Canada.MissileRoute.Add(new Vector2(140, 50));
            Canada.MissileRoute.Add(new Vector2(179, 37));
            Canada.MissileRoute.Add(new Vector2(227, 61));
            Canada.MissileFinalWaypoint[0] = new Vector2(340, 220);
            Canada.MissileFinalWaypoint[1] = new Vector2(418, 198);
            Canada.MissileFinalWaypoint[2] = new Vector2(190, 206);

            // Each AirRoute is followed by an AirExitWaypoint. For every country that exit lies
            // outside the 1280 by 720 map; here it is at x -129, past the left edge. Canada's last
            // air point, (333, 204), is two pixels from its chopper point, (333, 206).
            Canada.AirRoute.Add(new Vector2(403, 306));
            Canada.AirRoute.Add(new Vector2(489, 335));
            Canada.AirRoute.Add(new Vector2(658, 307));
            Canada.AirRoute.Add(new Vector2(658, 247));
            Canada.AirRoute.Add(new Vector2(600, 228));
            Canada.AirRoute.Add(new Vector2(333, 204));
            Canada.AirExitWaypoint = new Vector2(-129, 200);

            // Every country gets exactly one ChopperRoute point, and every ChopperExitWaypoint
            // lies outside the map. Here it is at y -85, above the top edge.
            Canada.ChopperRoute.Add(new Vector2(333, 206));
            Canada.ChopperExitWaypoint = new Vector2(491, -85);

            // Mexico's missile path has five points. Its end points, (200, 369), (247, 405) and
            // (166, 347), sit within about 65 pixels of its position, (182, 345).
            Mexico.MissileRoute.Add(new Vector2(268, 175));
            Mexico.MissileRoute.Add(new Vector2(240, 145));
            Mexico.MissileRoute.Add(new Vector2(197, 156));
            Mexico.MissileRoute.Add(new Vector2(175, 186));
            Mexico.MissileRoute.Add(new Vector2(227, 293));
            Mexico.MissileFinalWaypoint[0] = new Vector2(200, 369);
            Mexico.MissileFinalWaypoint[1] = new Vector2(247, 405);
            Mexico.MissileFinalWaypoint[2] = new Vector2(166, 347);

            Mexico.AirRoute.Add(new Vector2(442, 236));
            Mexico.AirRoute.Add(new Vector2(545, 200));
            Mexico.AirRoute.Add(new Vector2(637, 218));
            Mexico.AirRoute.Add(new Vector2(588, 300));
            Mexico.AirRoute.Add(new Vector2(206, 381));
            Mexico.AirExitWaypoint = new Vector2(-129, 475);

            Mexico.ChopperRoute.Add(new Vector2(191, 340));
            Mexico.ChopperExitWaypoint = new Vector2(-100, 420);

            // South America has the longest missile route, at nine points. It swings east to x 399
            // before turning south toward end points around y 463 to 594.
            SouthAmerica.MissileRoute.Add(new Vector2(261, 214));
            SouthAmerica.MissileRoute.Add(new Vector2(284, 174));
            SouthAmerica.MissileRoute.Add(new Vector2(328, 149));
            SouthAmerica.MissileRoute.Add(new Vector2(374, 181));
            SouthAmerica.MissileRoute.Add(new Vector2(399, 222));
            SouthAmerica.MissileRoute.Add(new Vector2(398, 262));
            SouthAmerica.MissileRoute.Add(new Vector2(377, 293));
            SouthAmerica.MissileRoute.Add(new Vector2(345, 317));
            SouthAmerica.MissileRoute.Add(new Vector2(337, 369));
            SouthAmerica.MissileFinalWaypoint[0] = new Vector2(367, 536);
            SouthAmerica.MissileFinalWaypoint[1] = new Vector2(320, 463);
            SouthAmerica.MissileFinalWaypoint[2] = new Vector2(319, 594);

            SouthAmerica.AirRoute.Add(new Vector2(440, 275));
            SouthAmerica.AirRoute.Add(new Vector2(568, 304));
            SouthAmerica.AirRoute.Add(new Vector2(629, 361));
            SouthAmerica.AirRoute.Add(new Vector2(638, 433));
            SouthAmerica.AirRoute.Add(new Vector2(599, 472));
            SouthAmerica.AirRoute.Add(new Vector2(361, 514));
            SouthAmerica.AirExitWaypoint = new Vector2(-115, 603);

            SouthAmerica.ChopperRoute.Add(new Vector2(358, 491));
            // The exit is at y 819, below the 720-pixel bottom edge.
            SouthAmerica.ChopperExitWaypoint = new Vector2(491, 819);

            Euro.MissileRoute.Add(new Vector2(240, 196));
            Euro.MissileRoute.Add(new Vector2(217, 120));
            Euro.MissileRoute.Add(new Vector2(223, 65));
            Euro.MissileRoute.Add(new Vector2(333, 34));
            Euro.MissileRoute.Add(new Vector2(547, 35));
            Euro.MissileRoute.Add(new Vector2(589, 56));
            Euro.MissileRoute.Add(new Vector2(606, 106));
            Euro.MissileFinalWaypoint[0] = new Vector2(613, 277);
            Euro.MissileFinalWaypoint[1] = new Vector2(578, 221);
            Euro.MissileFinalWaypoint[2] = new Vector2(521, 304);

            // Europe's air route has only two points before an exit at x 1371, past the right edge
            // of the 1280-wide map.
            Euro.AirRoute.Add(new Vector2(426, 269));
            Euro.AirRoute.Add(new Vector2(600, 262));
            Euro.AirExitWaypoint = new Vector2(1371, 213);

            Euro.ChopperRoute.Add(new Vector2(604, 221));
            Euro.ChopperExitWaypoint = new Vector2(700, -100);

            France.MissileRoute.Add(new Vector2(227, 217));
            France.MissileRoute.Add(new Vector2(271, 118));
            France.MissileRoute.Add(new Vector2(384, 79));
            France.MissileRoute.Add(new Vector2(497, 114));
            France.MissileRoute.Add(new Vector2(542, 185));
            // France uses the same point in all three end slots, so whichever slot is picked, its
            // missiles end at (549, 276). England below does the same with (531, 249).
            France.MissileFinalWaypoint[0] = new Vector2(549, 276);
            France.MissileFinalWaypoint[1] = new Vector2(549, 276);
            France.MissileFinalWaypoint[2] = new Vector2(549, 276);

            France.AirRoute.Add(new Vector2(472, 201));
            France.AirRoute.Add(new Vector2(577, 104));
            France.AirRoute.Add(new Vector2(660, 96));
            France.AirRoute.Add(new Vector2(715, 147));
            France.AirRoute.Add(new Vector2(697, 217));
            France.AirRoute.Add(new Vector2(650, 243));
            France.AirRoute.Add(new Vector2(589, 265));
            // The last air point, (545, 276), is four pixels left of France's missile end point at
            // (549, 276).
            France.AirRoute.Add(new Vector2(545, 276));
            France.AirExitWaypoint = new Vector2(-103, 336);

            France.ChopperRoute.Add(new Vector2(542, 230));
            France.ChopperExitWaypoint = new Vector2(600, -100);

            England.MissileRoute.Add(new Vector2(251, 214));
            England.MissileRoute.Add(new Vector2(337, 121));
            England.MissileRoute.Add(new Vector2(471, 56));
            England.MissileRoute.Add(new Vector2(614, 123));
            England.MissileRoute.Add(new Vector2(625, 145));
            England.MissileRoute.Add(new Vector2(612, 172));
            England.MissileRoute.Add(new Vector2(582, 176));
            England.MissileRoute.Add(new Vector2(547, 193));
            England.MissileFinalWaypoint[0] = new Vector2(531, 249);
            England.MissileFinalWaypoint[1] = new Vector2(531, 249);
            England.MissileFinalWaypoint[2] = new Vector2(531, 249);

            England.AirRoute.Add(new Vector2(440, 402));
            England.AirRoute.Add(new Vector2(505, 548));
            England.AirRoute.Add(new Vector2(596, 575));
            England.AirRoute.Add(new Vector2(660, 489));
            // England's air route loops south to y 575, then comes back north to (533, 245), near
            // its missile end point at (531, 249).
            England.AirRoute.Add(new Vector2(533, 245));
            England.AirExitWaypoint = new Vector2(410, -100);

            England.ChopperRoute.Add(new Vector2(521, 206));
            England.ChopperExitWaypoint = new Vector2(900, -100);

            Russia.MissileRoute.Add(new Vector2(242, 205));
            Russia.MissileRoute.Add(new Vector2(297, 124));
            Russia.MissileRoute.Add(new Vector2(418, 69));
            Russia.MissileRoute.Add(new Vector2(731, 67));
            Russia.MissileRoute.Add(new Vector2(766, 112));
            // Russia's three end points spread widely across x, from 671 to 919, all between y 221
            // and 241.
            Russia.MissileFinalWaypoint[0] = new Vector2(784, 241);
            Russia.MissileFinalWaypoint[1] = new Vector2(671, 227);
            Russia.MissileFinalWaypoint[2] = new Vector2(919, 221);

            Russia.AirRoute.Add(new Vector2(437, 290));
            Russia.AirRoute.Add(new Vector2(534, 334));
            Russia.AirRoute.Add(new Vector2(610, 395));
            Russia.AirRoute.Add(new Vector2(669, 411));
            Russia.AirRoute.Add(new Vector2(728, 399));
            Russia.AirRoute.Add(new Vector2(762, 331));
            Russia.AirRoute.Add(new Vector2(785, 229));
            Russia.AirExitWaypoint = new Vector2(799, -67);

            Russia.ChopperRoute.Add(new Vector2(745, 192));
            Russia.ChopperExitWaypoint = new Vector2(900, -100);

            Opec.MissileRoute.Add(new Vector2(256, 210));
            Opec.MissileRoute.Add(new Vector2(280, 133));
            Opec.MissileRoute.Add(new Vector2(333, 85));
            Opec.MissileRoute.Add(new Vector2(614, 53));
            Opec.MissileRoute.Add(new Vector2(658, 94));
            Opec.MissileRoute.Add(new Vector2(690, 162));
            Opec.MissileFinalWaypoint[0] = new Vector2(741, 332);
            Opec.MissileFinalWaypoint[1] = new Vector2(702, 325);
            Opec.MissileFinalWaypoint[2] = new Vector2(693, 370);

            Opec.AirRoute.Add(new Vector2(405, 282));
            Opec.AirRoute.Add(new Vector2(520, 224));
            Opec.AirRoute.Add(new Vector2(643, 219));
            Opec.AirRoute.Add(new Vector2(737, 328));
            // The exit is at y 795, below the bottom edge.
            Opec.AirExitWaypoint = new Vector2(968, 795);

            Opec.ChopperRoute.Add(new Vector2(715, 280));
            Opec.ChopperExitWaypoint = new Vector2(1350, 300);

            Africa.MissileRoute.Add(new Vector2(247, 246));
            Africa.MissileRoute.Add(new Vector2(314, 183));
            Africa.MissileRoute.Add(new Vector2(490, 183));
            Africa.MissileRoute.Add(new Vector2(550, 228));
            Africa.MissileRoute.Add(new Vector2(592, 279));
            // Africa's end points step south from y 360 to y 496, all between x 599 and 654.
            Africa.MissileFinalWaypoint[0] = new Vector2(612, 360);
            Africa.MissileFinalWaypoint[1] = new Vector2(654, 433);
            Africa.MissileFinalWaypoint[2] = new Vector2(599, 496);

            Africa.AirRoute.Add(new Vector2(498, 224));
            Africa.AirRoute.Add(new Vector2(545, 186));
            Africa.AirRoute.Add(new Vector2(617, 151));
            Africa.AirRoute.Add(new Vector2(672, 168));
            Africa.AirRoute.Add(new Vector2(701, 222));
            Africa.AirRoute.Add(new Vector2(626, 377));
            Africa.AirExitWaypoint = new Vector2(273, 782);

            Africa.ChopperRoute.Add(new Vector2(610, 343));
            Africa.ChopperExitWaypoint = new Vector2(1046, 800);

            India.MissileRoute.Add(new Vector2(253, 247));
            India.MissileRoute.Add(new Vector2(348, 41));
            India.MissileRoute.Add(new Vector2(685, 46));
            India.MissileRoute.Add(new Vector2(747, 83));
            India.MissileRoute.Add(new Vector2(782, 119));
            India.MissileFinalWaypoint[0] = new Vector2(775, 356);
            India.MissileFinalWaypoint[1] = new Vector2(837, 358);
            India.MissileFinalWaypoint[2] = new Vector2(805, 401);

            India.AirRoute.Add(new Vector2(408, 284));
            India.AirRoute.Add(new Vector2(544, 225));
            India.AirRoute.Add(new Vector2(642, 172));
            India.AirRoute.Add(new Vector2(721, 167));
            India.AirRoute.Add(new Vector2(792, 195));
            India.AirRoute.Add(new Vector2(829, 254));
            India.AirRoute.Add(new Vector2(806, 362));
            India.AirExitWaypoint = new Vector2(327, 811);

            India.ChopperRoute.Add(new Vector2(812, 328));
            India.ChopperExitWaypoint = new Vector2(1350, 400);

            // China and North Korea have the same four missile waypoints and differ only in their
            // end points. China reuses (930, 338) for slots 0 and 2, so two of its three slots
            // give the same target.
            China.MissileRoute.Add(new Vector2(244, 194));
            China.MissileRoute.Add(new Vector2(339, 64));
            China.MissileRoute.Add(new Vector2(760, 58));
            China.MissileRoute.Add(new Vector2(842, 130));
            China.MissileFinalWaypoint[0] = new Vector2(930, 338);
            China.MissileFinalWaypoint[1] = new Vector2(819, 313);
            China.MissileFinalWaypoint[2] = new Vector2(930, 338);

            China.AirRoute.Add(new Vector2(425, 267));
            China.AirRoute.Add(new Vector2(518, 211));
            China.AirRoute.Add(new Vector2(597, 139));
            China.AirRoute.Add(new Vector2(680, 90));
            China.AirRoute.Add(new Vector2(761, 106));
            China.AirRoute.Add(new Vector2(819, 202));
            China.AirRoute.Add(new Vector2(904, 330));
            China.AirExitWaypoint = new Vector2(1186, 782);

            China.ChopperRoute.Add(new Vector2(899, 292));
            China.ChopperExitWaypoint = new Vector2(1350, 150);

            // The four waypoints repeat China's exactly. Vector2 is a value type, so each Add
            // stores its own value even though the numbers match.
            NorthKorea.MissileRoute.Add(new Vector2(244, 194));
            NorthKorea.MissileRoute.Add(new Vector2(339, 64));
            NorthKorea.MissileRoute.Add(new Vector2(760, 58));
            NorthKorea.MissileRoute.Add(new Vector2(842, 130));
            NorthKorea.MissileFinalWaypoint[0] = new Vector2(887, 395);
            NorthKorea.MissileFinalWaypoint[1] = new Vector2(894, 463);
            NorthKorea.MissileFinalWaypoint[2] = new Vector2(926, 489);

            NorthKorea.AirRoute.Add(new Vector2(431, 280));
            NorthKorea.AirRoute.Add(new Vector2(642, 222));
            NorthKorea.AirRoute.Add(new Vector2(681, 224));
            NorthKorea.AirRoute.Add(new Vector2(704, 240));
            NorthKorea.AirRoute.Add(new Vector2(886, 392));
            NorthKorea.AirExitWaypoint = new Vector2(1336, 765);

            NorthKorea.ChopperRoute.Add(new Vector2(881, 355));
            NorthKorea.ChopperExitWaypoint = new Vector2(1000, 800);

            // Australia has the shortest missile route, at three points. Japan below repeats these
            // three before adding two of its own.
            Australia.MissileRoute.Add(new Vector2(279, 232));
            Australia.MissileRoute.Add(new Vector2(352, 183));
            Australia.MissileRoute.Add(new Vector2(851, 180));
            Australia.MissileFinalWaypoint[0] = new Vector2(1037, 579);
            Australia.MissileFinalWaypoint[1] = new Vector2(999, 541);
            Australia.MissileFinalWaypoint[2] = new Vector2(950, 565);

            Australia.AirRoute.Add(new Vector2(447, 252));
            Australia.AirRoute.Add(new Vector2(522, 195));
            Australia.AirRoute.Add(new Vector2(619, 103));
            Australia.AirRoute.Add(new Vector2(712, 93));
            Australia.AirRoute.Add(new Vector2(831, 115));
            Australia.AirRoute.Add(new Vector2(900, 170));
            Australia.AirRoute.Add(new Vector2(995, 561));
            Australia.AirExitWaypoint = new Vector2(1109, 773);

            Australia.ChopperRoute.Add(new Vector2(1003, 522));
            Australia.ChopperExitWaypoint = new Vector2(1350, 600);

            Japan.MissileRoute.Add(new Vector2(279, 232));
            Japan.MissileRoute.Add(new Vector2(352, 183));
            Japan.MissileRoute.Add(new Vector2(851, 180));
            Japan.MissileRoute.Add(new Vector2(980, 111));
            Japan.MissileRoute.Add(new Vector2(1001, 186));
            Japan.MissileFinalWaypoint[0] = new Vector2(982, 267);
            Japan.MissileFinalWaypoint[1] = new Vector2(995, 300);
            Japan.MissileFinalWaypoint[2] = new Vector2(979, 322);

            // Japan's air route is a single point, (991, 310), one pixel off its position at (984,
            // 309) in y and seven in x.
            Japan.AirRoute.Add(new Vector2(991, 310));
            Japan.AirExitWaypoint = new Vector2(1357, 214);

            Japan.ChopperRoute.Add(new Vector2(991, 276));
            Japan.ChopperExitWaypoint = new Vector2(1350, 300);
            #endregion
            #region TerroristRects
            // The index order follows no spatial pattern; the markers are scattered across the
            // map. All fifteen slots are filled, matching the array length, so no entry keeps the
            // all-zero default Rectangle.
            TerroristDrawRect[0] = new Rectangle(492, 376, 50, 50);
            TerroristDrawRect[1] = new Rectangle(497, 273, 50, 50);
            TerroristDrawRect[2] = new Rectangle(573, 177, 50, 50);
            TerroristDrawRect[3] = new Rectangle(973, 173, 50, 50);
            TerroristDrawRect[4] = new Rectangle(1002, 448, 50, 50);
            TerroristDrawRect[5] = new Rectangle(918, 539, 50, 50);
            TerroristDrawRect[6] = new Rectangle(298, 618, 50, 50);
            TerroristDrawRect[7] = new Rectangle(677, 341, 50, 50);
            TerroristDrawRect[8] = new Rectangle(248, 388, 50, 50);
            TerroristDrawRect[9] = new Rectangle(299, 251, 50, 50);
            TerroristDrawRect[10] = new Rectangle(306, 108, 50, 50);
            TerroristDrawRect[11] = new Rectangle(80, 130, 50, 50);
            TerroristDrawRect[12] = new Rectangle(589, 534, 50, 50);
            TerroristDrawRect[13] = new Rectangle(784, 304, 50, 50);
            TerroristDrawRect[14] = new Rectangle(958, 248, 50, 50);
            #endregion
            #region GameHints
            // A local array that shadows the hints field of the same name. Each page is built here
            // and handed to CurrentGameInfo.hints.
            string[] hints = new string[4];
            hints[0] = "Time to pay off America's debt!  You have until 2020...";
            hints[1] = "The first thing you should try to do is buy and sell food";
            hints[2] = "or product at small gains.  The average food and product prices";
            hints[3] = "are $20 and $40 respectively.  Buy below average, and sell above!";
            // Add receives the array reference. That is why each page below is built in a new
            // array: refilling this one would change a page already added if the collection keeps
            // the reference.
            CurrentGameInfo.hints.Add(hints);

            // Every page is exactly four lines, matching new string[4], and there are eleven pages
            // in all.
            hints = new string[4];
            hints[0] = "Once you have around $500 billion in cash, you should choose";
            hints[1] = "a piece of gear to unlock.  The best two first choices are";
            hints[2] = "South America's or Canada's, as unlocking either will give";
            hints[3] = "excellent early game benefits.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "Keep on the look-out for News Updates!  They will let you";
            hints[1] = "know when the average price of goods has gone up or down";
            hints[2] = "around the world.  Strike quickly, though, because these";
            hints[3] = "rises and dips don't last long.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "Continually sending help to the same country will benefit";
            hints[1] = "you the most.  The more help you send, the higher the country's";
            hints[2] = "love for America becomes, and in turn the higher they will";
            hints[3] = "purchase your goods.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "You should try choosing a country that will fear America.  Look";
            hints[1] = "for countries whose World Standing dips low consistently, as it is";
            hints[2] = "easier to assault those places.  Every so often, before you are going";
            hints[3] = "to send help somewhere, you should bomb that country.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "Always have a short-term goal for yourself.  Winning the game will";
            hints[1] = "take a while, so take intermediate steps.  Some good short-term goals";
            hints[2] = "are upgrading America or Military to the next level, or picking a piece";
            hints[3] = "of gear to unlock next.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "Some pieces of gear will require others to unlock.  For instance,";
            hints[1] = "it is impossible to kill the Terrorist Boss without first unlocking";
            hints[2] = "most of the weaponry available.  Likewise, invading China will start";
            hints[3] = "World War III almost every time without the Nobel Peace Prize.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "Remember that when using Schmooze or Threaten, only countries that";
            hints[1] = "love America (schmooze) or fear America (threaten) will be affected";
            hints[2] = "by them.  Furthermore, if a country loves America a lot, and you try";
            hints[3] = "to threaten them, the effects will be displeasing.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "When preparing to invade a country, you should make sure that you";
            hints[1] = "have plenty of goods to send help to other countries, because the";
            hints[2] = "world will be very angry at an invasion.  If you invade unprepared,";
            hints[3] = "chances are you will start World War III and lose the game.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            hints[0] = "As the game progresses, you should start cultivating love for";
            hints[1] = "America and fear of America in more countries.  The more options";
            hints[2] = "you have for buying and selling goods, the quicker you'll be able";
            hints[3] = "to score huge profits from transactions.";
            CurrentGameInfo.hints.Add(hints);

            hints = new string[4];
            // This is the last of the eleven pages. Adding another means a new four-line array and
            // one more Add call in the same pattern.
            hints[0] = "If you're having trouble taking down the tank in the terrorist";
            hints[1] = "hunt, you might try shooting the box with the green light.  Once";
            hints[2] = "the light turns red, the anti-air is disabled, and bombs will";
            hints[3] = "be able to damage the tank.";
            CurrentGameInfo.hints.Add(hints);
            #endregion
        }
    }
}
