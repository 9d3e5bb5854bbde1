/*
 * Holds one achievement's display data: name, three description lines, locked and unlocked images,
 * and two flags.
 */
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    public class AchievementGear
    {
        public string Name;

        public string Description1;
        public string Description2;
        public string Description3;

        public Texture2D LockedImage;
        public Texture2D UnlockedImage;

        public bool Unlocked;
        public bool Enabled;
    }
}
