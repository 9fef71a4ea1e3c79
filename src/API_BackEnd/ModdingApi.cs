/*
 * Static access point through which mods reach game services. InitApi creates the GameEvents
 * instance and stores the sound and image libraries, so it must run before any of these are used.
 */
using UnityEngine;

namespace WusModApi
{
    public static class ModdingApi
    {
        public static GameEvents GameEvents;

        public static ISoundLibrary SoundLibrary;
        public static IWeather Weather;
        public static IResources Resources;
        public static IDialogue Dialogue;
        public static ILog Logging;

        public static IImageLibrary ImageLibrary;

        public static void InitApi(ISoundLibrary soundLibrary, IImageLibrary imageLibrary){
            // Calling InitApi again replaces this instance, so handlers attached to the old one
            // are no longer fired.
            GameEvents = new GameEvents();
            SoundLibrary = soundLibrary;
            ImageLibrary = imageLibrary;
        }

        // Utils
        public static void Log(string message)
        {
            Debug.Log(message);
        }
    }
}
