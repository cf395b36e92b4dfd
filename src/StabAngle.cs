using UnityEngine;

/// <summary>
/// Keeps the object upright whatever its parent does.
/// </summary>
public class StabAngle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void LateUpdate()
    {
        // Runs after Update, so it overrides any rotation made earlier in the frame.
        transform.rotation = Quaternion.Euler(0, 0, 0);
    }
}
