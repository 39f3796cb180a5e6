/*
 * Demo home screen that reloads the active scene on request. On Escape it asks through a native
 * two-button alert whether to quit the app.
 */
using EasyMobile;
using EasyMobile.Demo;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace EasyMobile.Demo
{
    public class DemoHomeController : MonoBehaviour
    {
        // Restarts the scene
        public void Restart()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        private void Update()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                NativeUI.AlertPopup alert = NativeUI.ShowTwoButtonAlert("Exit App", "Do you want to exit?", "Yes", "No");
                // The alert can be null, so the handler is attached only when a popup was
                // returned.
                if (alert != null)
                {
                    alert.OnComplete += (int button) =>
                    {
                        // Index 0 is the first button, "Yes"; any other choice leaves the app
                        // running.
                        if (button == 0)
                        {
                            Application.Quit();
                        }
                    };
                }
            }
        }
    }
}
