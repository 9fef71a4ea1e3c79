/*
 * Contract for setting or adding named resource amounts, with optional description and capacity
 * flag.
 */
namespace WusModApi
{
    public interface IResources
    {
        void SetResource(string resource, int amount);
        void AddResource(string resource, int amount, string description = "", bool considerCapacity = true);
    }
}
