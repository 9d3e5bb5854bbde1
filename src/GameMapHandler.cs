/*
 * Holds the shared state for this part of the partial GameMapHandler class: map textures,
 * animations and their players, lists of moving objects each declared beside a Queue<int>, timing
 * and event counters, and fourteen Country values. No methods appear here. Fields without
 * initializers start as null or zero until they are assigned.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    public partial class GameMapHandler
    {
        #region Declarations
        private Song LoadTutorials;
        /// <summary>
        /// A double, so it can hold a fractional value such as its starting 1.5, unlike the int
        /// counters further down.
        /// </summary>
        private double ExitMarker = 1.5;
        public Texture2D WorldMap, box;        
        public RadialMenu RadMenu;
        public Texture2D City, EiffelTower, Jesus, Pyramids, Aztec, oilIcon, productIcon, foodIcon;
        public Animation terrorIcon;
        private AnimationPlayer terrorPlayer;
        
        public Animation california, texas, chicago, newyork,
            OilRig, OilRigPumping, OilSplash;
        private AnimationPlayer
            animalPlayer, oilRigPlayer, oilSplashPlayer;

        private Animation PalmTrees;
        private AnimationPlayer palmPlayer;
        private Texture2D Oasis;
        public Animation ChopperFly;
        public Animation RopesGoDown;
        public Animation RopesGoUp;
        public Animation RopesHover;
        public AnimationPlayer cali, tex, chi, ny;
        private Pointer pointer;
        private HotSpots hotSpots;
        private HUD hud;
        /// <summary>
        /// Each List of game objects is followed by a Queue&lt;int&gt;. The queues store ints, not
        /// object references, so any value taken from one has to be matched against its paired list
        /// by the code that uses it.
        /// </summary>
        private List<Missile> missiles;
        private Queue<int> explodeMissiles;
        private List<MissileExplosion> explosions;
        private Queue<int> destroyExplosions;
        private List<Parachute> parachutes;
        private Queue<int> destroyParachutes;        
        private List<Plane> planes;
        private Queue<int> destroyPlanes;
        private List<InvasionChopper> choppers;
        private Queue<int> destroyChoppers;        
        private List<Smoke> smoke;
        private Queue<int> destroySmoke;
        private List<FireWork> fireworks;
        private Queue<int> destroyFireworks;
        /// <summary>
        /// Holds strings rather than Song or other loaded content, so each entry is looked up or
        /// loaded when it is dequeued.
        /// </summary>
        private Queue<string> moviesToPlay;
        /// <summary>
        /// UpdateCountryCounter starts at 1, while every other int counter here starts at 0.
        /// </summary>
        public double SecondsSinceGameStarted = 0.0;
        public int UpdatesSinceLastDay = 0;
        public int UpdatesSinceLastBudget = 0;
        public int UpdatesBorrowingCounter = 0;
        public int UpdateCountryCounter = 1;
        public int NextEvent = 0;
        public int EventType = 0;
        public int EventCountry = 0;



        /// <summary>
        /// All fourteen countries are built with the same arguments (false, true, false, 0), so
        /// they start in an identical state and differ only after later assignments.
        /// </summary>
        public Country Canada = new Country(false, true, false, 0);
        public Country Mexico = new Country(false, true, false, 0);
        public Country SouthAmerica = new Country(false, true, false, 0);
        public Country Euro = new Country(false, true, false, 0);
        public Country England = new Country(false, true, false, 0);
        public Country France = new Country(false, true, false, 0);
        public Country Opec = new Country(false, true, false, 0);
        public Country Africa = new Country(false, true, false, 0);
        public Country Russia = new Country(false, true, false, 0);
        public Country China = new Country(false, true, false, 0);
        public Country India = new Country(false, true, false, 0);
        public Country NorthKorea = new Country(false, true, false, 0);
        public Country Australia = new Country(false, true, false, 0);
        public Country Japan = new Country(false, true, false, 0);
        #endregion     
    }
}
