/*
 * Holds a skinned or a plain mesh renderer and returns the one chosen by the skinned flag;
 * FlashOperator reads these fields to shape its particles.
 */
using UnityEngine;

public class SkinnedMeshRendererReturner : MonoBehaviour {

    public SkinnedMeshRenderer targetSkinnedMeshRenderer;
    public MeshRenderer targetMeshRenderer;
    public bool skinned = true;

    public Renderer ReturnRenderer( )
    {
        if( skinned )
        {
            return targetSkinnedMeshRenderer;
        }else
        {
            return targetMeshRenderer;
        }
    }
}
