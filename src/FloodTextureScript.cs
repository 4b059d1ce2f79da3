using UnityEngine;

/// <summary>
/// Scrolls the water texture vertically to fake flowing water.
/// </summary>
public class FloodTextureScript : MonoBehaviour
{
    // Speed of texture change of flood-plane

    public float FloodSpeed;
    public MeshRenderer FloodTexture;
    public FloodEvent floodEvent;

    void Start()
    {
        FloodSpeed = 0.03f;
    }
    void Update()
    {
        // Change 'texture' on Y-pos, So it looks like water is flowing upwards/downwards
        float offset = Time.time * FloodSpeed;
        FloodTexture.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
    }
}
