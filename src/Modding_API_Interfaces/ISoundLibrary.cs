/*
 * Contract for fetching mod audio clips by name and playing them as sounds, music loops or music
 * lists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WusModApi
{
    public interface ISoundLibrary
    {

        AudioClip GetModSound(string name);
        void PlaySound(AudioClip clip);
        void PlayMusicLoop(AudioClip clip, bool loop = true, bool fade = true);
        void PlayMusicList(List<AudioClip> music);
    }
}
