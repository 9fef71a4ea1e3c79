/*
 * Contract for looking up mod sprites and textures by a string reference.
 */
using UnityEngine;

namespace WusModApi
{
    public interface IImageLibrary
    {
        Sprite GetModSprite(string reference);
        Texture2D GetModTexture(string reference);
    }
}
