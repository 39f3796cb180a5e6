// Stand-in for the EasyMobile plugin's native alerts: a plain replacement that logs the alert and
// lets the host press its buttons.
using System;
using UnityEngine;

namespace EasyMobile
{
    public static class NativeUI
    {
        /// <summary>The alert on screen, for the host; null when none is.</summary>
        public static AlertPopup shown;

        public static AlertPopup ShowTwoButtonAlert(string title, string message, string button1, string button2)
        {
            Debug.Log("alert \"" + title + "\": " + message + " [" + button1 + "] [" + button2 + "]");
            return shown = new AlertPopup();
        }

        public class AlertPopup
        {
            public event Action<int> OnComplete;

            /// <summary>For the host: presses button 0 (button1) or 1 (button2) and closes the alert.</summary>
            public void Press(int button)
            {
                if (shown == this)
                {
                    shown = null;
                }
                OnComplete?.Invoke(button);
            }
        }
    }
}
