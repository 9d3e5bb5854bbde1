using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    /// <summary>
    /// Manages our input, such as the controller
    /// </summary>
    public class InputHandler
    {
        /// <summary>
        /// Current state
        /// </summary>
        public GamePadState CurrentGamePadState;
        /// <summary>
        /// After the current state finishes updating, it gets moved here for the next frame
        /// </summary>
        public GamePadState LastGamePadState;
        /// <summary>
        /// Stores which controller it is.  1, 2, 3, 4
        /// </summary>
        public PlayerIndex player;

        /// <summary>
        /// Returns the controller 
        /// </summary>
        public PlayerIndex Player
        {
            get
            {
                return player;
            }

            set 
            {
                player = value;
            }
        }

        /// <summary>
        /// Is the current controller "vibrating?"
        /// </summary>
        public bool Vibrating = false;
        /// <summary>
        /// Used to keep track of how long the controller has been vibrating
        /// </summary>
        public int UpdatesSinceVibration = 0;
        /// <summary>
        /// Constructor for InputHandler
        /// </summary>
        /// <param name="i">Which controller you're assigning to</param>
        public InputHandler(PlayerIndex i)
        {
            CurrentGamePadState = new GamePadState();
            LastGamePadState = new GamePadState();
            player = i;
        }
        /// <summary>
        /// Updates the last and current states.
        /// </summary>
        public void Update()
        {
            // The previous state must be saved before the new poll. Otherwise IsNewButtonPress
            // would compare a state with itself and never report a press.
            this.LastGamePadState = this.CurrentGamePadState;
            this.CurrentGamePadState = GamePad.GetState(player);
            // Vibration is stopped 60 updates after the last Vibrate call, about one second at 60
            // updates per second. The check uses equality, so it fires only once per Vibrate call;
            // the counter keeps rising after that.
            UpdatesSinceVibration++;
            if (UpdatesSinceVibration == 60)
            {
                StopVibrate();
                Vibrating = false;
            }
        }
        /// <summary>
        /// Causes the controller to "vibrate"
        /// </summary>
        /// <param name="strength">Vibration strength 0f to 1f</param>
        public void Vibrate(float strength)
        {
            // The same strength goes to both the low- and high-frequency motors.
            GamePad.SetVibration(Player, strength, strength);
            Vibrating = true;
            UpdatesSinceVibration = 0;
        }
        /// <summary>
        /// Stops the controller from vibrating
        /// </summary>
        public void StopVibrate()
        {
            GamePad.SetVibration(Player, 0f, 0f);
        }
        /// <summary>
        /// Checks for a new button press (For buttons or the DPAD)
        /// </summary>
        /// <param name="button">Which button is being checked for a new press</param>
        /// <returns>Whether the listed button was just pressed</returns>
        public bool IsNewButtonPress(Buttons button)
        {
            // This is true only on the first frame the button is down, so holding a button counts
            // as a single press.
            return (CurrentGamePadState.IsButtonDown(button) && LastGamePadState.IsButtonUp(button));
        }
        /// <summary>
        /// Checks if either the A button or START has been pressed
        /// </summary>
        public bool IsSelect()
        {
            return IsNewButtonPress(Buttons.A) || IsNewButtonPress(Buttons.Start);
        }
        /// <summary>
        /// Checks if either the B button or BACK button has been pressed
        /// </summary>
        public bool IsBack()
        {
            return IsNewButtonPress(Buttons.B) || IsNewButtonPress(Buttons.Back);
        }
        /// <summary>
        /// Checks if the up direction on either the DPAD or the joystick have been pressed
        /// </summary>
        public bool IsUp()
        {
            return IsNewButtonPress(Buttons.LeftThumbstickUp) || IsNewButtonPress(Buttons.DPadUp);
        }
        /// <summary>
        /// Checks if the down direction on either the DPAD or the joystick have been pressed
        /// </summary>
        public bool IsDown()
        {
            return IsNewButtonPress(Buttons.LeftThumbstickDown) || IsNewButtonPress(Buttons.DPadDown);
        }
        /// <summary>
        /// Checks if the right direction on either the DPAD or the joystick have been pressed
        /// </summary>
        public bool IsRight()
        {
            return IsNewButtonPress(Buttons.LeftThumbstickRight) || IsNewButtonPress(Buttons.DPadRight);
        }
        /// <summary>
        /// Checks if the left direction on either the DPAD or the joystick have been pressed
        /// </summary>
        public bool IsLeft()
        {
            return IsNewButtonPress(Buttons.LeftThumbstickLeft) || IsNewButtonPress(Buttons.DPadLeft);
        }
    }
}
