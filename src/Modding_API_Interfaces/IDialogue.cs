/*
 * Contract for showing one dialogue line with avatar, speaker name, timing and audio.
 */
using UnityEngine;

namespace WusModApi
{
    public interface IDialogue
    {
        void ShowDialogue(Sprite avatar, string name, string dialogText, float delay, bool avatarOnLeft, string audioName, float extraDisplayTime);
    }
}
