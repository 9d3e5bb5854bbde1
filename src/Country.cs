/*
 * Models one nation's attitude toward America and its trade prices. The nine-argument constructor
 * sets base attitudes, creates empty route lists, seeds a random world-anger flux and runs Update
 * once. After that, a caller sets IncrementFearLike so that the next Update calls UpdateFearLike,
 * which rerolls the price jitter, moves fear and like toward their bases and advances the flux.
 * Update then derives six prices from the shared CurrentGameInfo rates, drifts the demand factors,
 * clamps the attitudes and recomputes WorldAngerMultiplier.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    public class Country
    {
        public string Name;
        public bool achievementUnlocked;
        public string achievementName;
        public string achievementDescription;
        public string achievementProgress;
        public string achieveProg1;
        public string achieveProg2;
        public int achProgress = 0;
        public bool achProg = true;
        public bool schmoozed = false;

        public int BuyOil;
        public int randomBuyOil;
        public int SellOil;
        public int randomSellOil;
        public int BuyFood;
        public int randomBuyFood;
        public int SellFood;
        public int randomSellFood;
        public int BuyProduct;
        public int randomBuyProduct;
        public int SellProduct;
        public int randomSellProduct;
        public bool IncrementFearLike;

        public float LikeAmerica = 0;
        public float FearAmerica = 0;
        public int LikeAmericaMult = 300;
        public int FearAmericaMult = 300;
        public float LikeAmericaBase;
        public float FearAmericaBase;

        public double OilDemand;
        public double ProductDemand;
        public double FoodDemand;
        public float DemandGrowth;
        public float DemandFall;

        public double Wealth;
        public int Population;
        public int populationStarter;

        public double HungerMultiplier;
        public double FirstAidMultiplier;
        public double SecurityNeedMultiplier;

        public Vector2 EventLocation = new Vector2(0, 0);

        public double WorldAngerFlux = 0;
        public double WorldAngerMultiplier;
        public double BaseWorldAngerMult;
        private bool FluxUp = true;

        public List<Vector2> MissileRoute;
        public Vector2[] MissileFinalWaypoint = new Vector2[3];
        public List<Vector2> AirRoute;
        public Vector2 AirExitWaypoint = new Vector2(0, 0);
        public List<Vector2> ChopperRoute;
        public Vector2 ChopperExitWaypoint = new Vector2(0, 0);

        /// <summary>
        /// Restores only achievement state and does not call Update, so the prices stay zero and
        /// the route lists stay null until something sets them.
        /// </summary>
        public Country(bool achievementUnlocked, bool achProg, bool schmoozed, int achProgress)
        {
            this.achievementUnlocked = achievementUnlocked;
            this.achProg = achProg;
            this.schmoozed = schmoozed;
            this.achProgress = achProgress;
        }

        public Country(int likeamerica, int fearamerica, int population, double hungermult, double firstaidmult, double securitymult, double worldanger, string name, Vector2 eventLoc)
        {
            LikeAmericaBase = likeamerica;
            FearAmericaBase = fearamerica;
            DemandGrowth = 1;
            DemandFall = 1;
            Population = population;
            HungerMultiplier = hungermult;
            FirstAidMultiplier = firstaidmult;
            SecurityNeedMultiplier = securitymult;
            BaseWorldAngerMult = worldanger;
            Name = name;
            EventLocation = eventLoc;
            IncrementFearLike = true;
            MissileRoute = new List<Vector2>();
            AirRoute = new List<Vector2>();
            ChopperRoute = new List<Vector2>();
            // Next excludes its upper bound, so the value falls from 0 to 4.
            populationStarter = CurrentGameInfo.randomPrices.Next(0, 5);

            // China's flux stays 0 here and in UpdateFearLike, so its WorldAngerMultiplier tracks
            // BaseWorldAngerMult alone.
            if (Name != "China")
            {
                // The draw is -5 to 5; a negative draw starts the flux moving down, and zero or
                // positive starts it moving up. For example, -3 becomes -0.3, heading down.
                WorldAngerFlux = CurrentGameInfo.randomPrices.Next(-5, 6);
                if (WorldAngerFlux < 0)
                    FluxUp = false;

                WorldAngerFlux /= 10;
            }
            // IncrementFearLike was just set, so this call rolls the first jitter and fills every
            // price right after construction.
            Update();
        }

        public void Update()
        {
            //Achievements

            if (achProg)
                achievementProgress = achieveProg1 + " " + achProgress.ToString() + " " + achieveProg2;

            // This is checked after the progress text is built, so an unlocked achievement
            // overwrites both strings on every call.
            if (achievementUnlocked)
            {
                achievementDescription = "OH YEAH!!!!";
                achievementProgress = "COMPLETE!!!!";
            }

            //FearAmerica & LikeAmerica

            if (IncrementFearLike)
                UpdateFearLike();
            // Cleared on every call, so attitudes move only one step per request.
            IncrementFearLike = false;


            //Prices

            BuyOil = (int)((CurrentGameInfo.OilRate * (1 + LikeAmerica / LikeAmericaMult) * DemandFall) + randomBuyOil);
            // Each sell price mirrors the buy price above it, but fear scales it down where liking
            // scaled the buy price up. Example: OilRate 100, LikeAmerica 60 and DemandFall 1 give
            // BuyOil 100 × 1.2 = 120 plus its jitter. FearAmerica 30 and DemandGrowth 1 give
            // SellOil 100 × 0.9 = 90 plus its jitter, and the int cast truncates.
            SellOil = (int)((CurrentGameInfo.OilRate * (1 - FearAmerica / FearAmericaMult) * DemandGrowth) + randomSellOil);
            BuyProduct = (int)((CurrentGameInfo.ProductRate * (1 + LikeAmerica / LikeAmericaMult) * DemandFall) + randomBuyProduct);
            SellProduct = (int)((CurrentGameInfo.ProductRate * (1 - FearAmerica / FearAmericaMult) * DemandGrowth) + randomSellProduct);
            BuyFood = (int)((CurrentGameInfo.FoodRate * (1 + LikeAmerica / LikeAmericaMult) * DemandFall) + randomBuyFood);
            SellFood = (int)((CurrentGameInfo.FoodRate * (1 - FearAmerica / FearAmericaMult) * DemandGrowth) + randomSellFood);
                       
            // Unless the country is schmoozed, each buy price is capped at its sell price; in the
            // example above, BuyOil drops to 90.
            if(!schmoozed)
            {
            if (BuyOil > SellOil)
                BuyOil = SellOil;
            if (BuyProduct > SellProduct)
                BuyProduct = SellProduct;
            if (BuyFood > SellFood)
                BuyFood = SellFood;
            }

            // Both demand factors step back toward 1 by SupplyDemandMod and stop once they cross
            // it. For example, DemandFall 0.95 with a step of 0.02 goes to 0.97, 0.99 and then
            // 1.01, and stays there.
            if (DemandFall < 1)
                DemandFall += CurrentGameInfo.SupplyDemandMod;
            if (DemandGrowth > 1)
                DemandGrowth += -CurrentGameInfo.SupplyDemandMod;

            //World Anger

            if (FearAmerica > 100)
                FearAmerica = 100;
            // With its neighbours, this keeps all four attitude values within -100 to 100. It runs
            // after pricing, so this call's prices may use values that were outside that range.
            if (FearAmerica < -100)
                FearAmerica = -100;
            if (LikeAmerica > 100)
                LikeAmerica = 100;
            if (LikeAmerica < -100)
                LikeAmerica = -100;
            if (FearAmericaBase > 100)
                FearAmericaBase = 100;
            if (FearAmericaBase < -100)
                FearAmericaBase = -100;
            if (LikeAmericaBase > 100)
                LikeAmericaBase = 100;
            if (LikeAmericaBase < -100)
                LikeAmericaBase = -100;
            

            // The flux is added fresh on each call, not accumulated.
            WorldAngerMultiplier = BaseWorldAngerMult + WorldAngerFlux;
        }

        public void UpdateFearLike()
        {
            // Next excludes its upper bound, so buy jitter leans negative (oil -10 to 4) and sell
            // jitter leans positive (oil -5 to 9).
            randomBuyOil = CurrentGameInfo.randomPrices.Next(-10, 5);
            randomSellOil = CurrentGameInfo.randomPrices.Next(-5, 10);
            randomBuyProduct = CurrentGameInfo.randomPrices.Next(-6, 3);
            randomSellProduct = CurrentGameInfo.randomPrices.Next(-3, 6);
            randomBuyFood = CurrentGameInfo.randomPrices.Next(-3, 1);
            randomSellFood = CurrentGameInfo.randomPrices.Next(-1, 3);

            // Fear and like move up to 5 per step toward their bases.
            if (FearAmerica < FearAmericaBase)
                FearAmerica += System.Math.Min(5, FearAmericaBase - FearAmerica);
            // The step is never larger than the gap, so it cannot overshoot. For example,
            // FearAmerica 12 with base 20 goes to 17, then 20, and then holds.
            if (FearAmerica > FearAmericaBase)
                FearAmerica -= System.Math.Min(5, FearAmerica - FearAmericaBase);
            if (LikeAmerica < LikeAmericaBase)
                LikeAmerica += System.Math.Min(5, LikeAmericaBase - LikeAmerica);
            if (LikeAmerica > LikeAmericaBase)
                LikeAmerica -= System.Math.Min(5, LikeAmerica - LikeAmericaBase);

            // The flux moves 0.1 per step and reverses only after passing ±0.5, so it swings to
            // about ±0.6.
            if (Name != "China")
            {
                if (FluxUp)
                    WorldAngerFlux += .1;
                else
                    WorldAngerFlux += -.1;
                if (WorldAngerFlux > .5)
                    FluxUp = false;
                if (WorldAngerFlux < -.5)
                    FluxUp = true;
            }

        }
    }
}
