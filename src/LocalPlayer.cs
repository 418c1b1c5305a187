/*
 * Records which car the local player chose and tells every match participant, sending the player
 * identifier and car id joined by a hyphen.
 */
using UnityEngine;

[AddComponentMenu("Racer/Multiplayer/Local Player")]
public class LocalPlayer : MonoBehaviour
{
    static LocalPlayer instance = null;
    public static LocalPlayer Instance {get { return instance; } }
    
    /// <summary>
    /// Stays -1 until AssignCar runs.
    /// </summary>
    int carID = -1;
    public int CarID { get { return carID; } }

    public void Awake()
    {
        // Only the first LocalPlayer to wake becomes Instance; later ones never replace it.
        if (instance == null)
        {
            instance = this;
        }
    }
    
    public void AssignRandomly()
    {
        AssignCar(0);
    }
    
    public void AssignCar(int id)
    {
        carID = id;
        // For id 3 the message is the player identifier followed by "-3".
        MatchTracker.Instance.SendToAll("MatchTracker", "ChooseCar", GameCenterBinding.playerIdentifier() + "-" + id);
    }
}
