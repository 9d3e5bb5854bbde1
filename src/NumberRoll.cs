/*
 * Animates a single rolling digit by sliding an 18x38 source rectangle along a vertical strip that
 * wraps between 0 and 380. Update must run every frame. In fast mode the strip spins endlessly.
 * UpdateNumber sets the target, and switching roll to slow lets the strip creep on until it snaps
 * onto that digit and stops.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
	public class NumberRoll
	{
        /// <summary>
        /// Because fast is the first member, an unset roll field starts as fast, so a new instance
        /// spins until told otherwise.
        /// </summary>
        public enum Roll
        {
            fast,
            slow,
            none
        }

        public Roll roll;
		float currentY = 0;
		int targetY = 0;
		public bool up = false;
		#region Rectangles
		/// <summary>
		/// The returned rectangle selects one digit cell, with currentY cut down to whole pixels.
		/// </summary>
		public Rectangle CurrentSource
		{
			get{return new Rectangle(0, (int)currentY, 18, 38);}
		}
		#endregion

        public NumberRoll()
        {
        }

        public void UpdateNumber(int number)
        {
            // Each digit cell is 38 px tall, plus a 1 px offset; for example, number 3 gives
            // targetY 3*38+1 = 115.
            targetY = (number * 38)+1;
        }

        public void Update()
        {
            switch (roll)
            {
                case Roll.fast:
                    if (up)
                    {
                        // Wraps to the bottom when scrolling up, so the spin runs continuously
                        // around the 0..380 strip.
                        currentY += -6;
                        if(currentY <= 0)
                            currentY = 380;
                    }
                    else
                    {
                        currentY += 6;
                        if (currentY >= 380)
                            currentY = 0;
                    }
                    break;
                case Roll.slow:
                    if (up)
                    {
                        // Snaps once within 4 px of the target: with targetY 115, a currentY of
                        // 112 lands on 115 and sets roll to none, ending all movement.
                        if (currentY <= targetY + 4 && currentY >= targetY - 4)
                        {
                            currentY = targetY;
                            roll = Roll.none;
                        }
                        else
                        {
                            currentY += -5;
                            if (currentY <= 0)
                                currentY = 380;
                        }
                    }
                    else
                    {
                        if (currentY <= targetY + 4 && currentY >= targetY - 4)
                        {
                            currentY = targetY;
                            roll = Roll.none;
                        }
                        else
                        {
                            currentY += 5;
                            if (currentY >= 380)
                                currentY = 0;
                        }
                    }
                    break;
            }
        }
    
    }
    
}
