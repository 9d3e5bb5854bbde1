/*
 * Has no state and no behavior beyond an empty constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    class LoadingHandler
    {
        public LoadingHandler()
        {
            
        }
    }
}
