using UnityEngine;
using UnityEngine.UI;

namespace EVP
{
    /// Sample control script (with touch buttons).
    public class my_input : MonoBehaviour
    {
        public VehicleController target;                   // Target vehicle controller

        /// <summary>
        /// Static, so every instance and any reader share one value; the handlers here only ever
        /// set -1, 0 or 1.
        /// </summary>
        public static float race;                      // Use this variable to control the acceleration
        public static float brake;                     // Use this variable to control the brakes
        public static float handbrake;                 // Use this variable to control the handbrake
        public static float steer;                     // Use this variable to control the steer

        public static bool slowTimeMode;

        public void SlowMotion()
        {
            slowTimeMode = true;
        }

        public void NormalSpeed()
        {
            slowTimeMode = false;
        }

        public void RaceDown()
        {
            race = 1.0f;
        }

        public void BrakeDown()
        {
            brake = 1.0f;
        }

        /// <summary>
        /// Reverse reuses race as -1, so whichever of race or reverse was pressed last wins.
        /// </summary>
        public void ReverseDown()
        {
            race = -1.0f;
        }

        public void SteerLeftDown()
        {
            steer = -1.0f;
        }

        public void SteerRightDown()
        {
            steer = 1.0f;
        }

        public void HandBrakeDown()
        {
            handbrake = 1.0f;
        }


        public void RaceUp()
        {
            race = 0.0f;
        }

        public void BrakeUp()
        {
            brake = 0.0f;
        }

        /// <summary>
        /// Releasing either race or reverse zeroes race, even while the other button is still held.
        /// </summary>
        public void ReverseUp()
        {
            race = 0.0f;
        }

        public void HandBrakeUp()
        {
            handbrake = 0.0f;
        }

        /// <summary>
        /// One release handler serves both steer buttons.
        /// </summary>
        public void SteerUp()
        {
            steer = 0.0f;
        }
    }
}
