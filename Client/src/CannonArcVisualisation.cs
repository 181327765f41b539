/*
 * Draws a cannon trajectory through the ArcTrajectory base and marks where it ends with a decal on
 * a child object that is built on first use. Each LateUpdate refreshes the trajectory, clears this
 * object's world rotation, moves the decal to the trajectory's last point and regenerates it with
 * radius 0.4. The decal is coloured green for a water landing and fully transparent otherwise.
 */
using UnityEngine;

public class CannonArcVisualisation : ArcTrajectory
{
    private Decal m_targetAreaDecal;
    private GameObject m_targetAreaObject;
    private MeshFilter m_targetAreaMesh;
    private Renderer m_targetAreaRenderer;
    public Material m_material;

    /// <summary>
    /// The first access builds the child object, which also fills m_targetAreaObject,
    /// m_targetAreaMesh and m_targetAreaRenderer for LateUpdate to use.
    /// </summary>
    private Decal targetAreaDecal
    {
        get
        {
            if (m_targetAreaDecal == null)
                lazyCreateDecal();
            return m_targetAreaDecal;
        }
    }

    void LateUpdate()
    {
        DoUpdate();

        // Sets the world rotation to identity, cancelling any rotation inherited from the parent.
        transform.rotation = Quaternion.identity;

        Decal decal = targetAreaDecal;
        decal.SetMesh(m_targetAreaMesh.mesh);
        m_targetAreaObject.transform.position = m_trajectory.Back();
        decal.SetRadius(0.4f);
        decal.Generate();

        m_targetAreaRenderer.material.SetColor("_Colour", m_collisionType == Projectile.CollisionType.WATER ? Color.green : Color.clear);
    }


    private void lazyCreateDecal()
    {
        m_targetAreaObject = new GameObject ();
        m_targetAreaDecal = m_targetAreaObject.AddComponent<Decal> ();
        m_targetAreaObject.transform.parent = gameObject.transform;
        m_targetAreaObject.transform.localPosition = Vector3.zero;
        m_targetAreaObject.transform.localRotation = Quaternion.identity;
        m_targetAreaRenderer = m_targetAreaObject.AddComponent<MeshRenderer> ();
        m_targetAreaRenderer.material = m_material;
        m_targetAreaMesh = m_targetAreaObject.AddComponent<MeshFilter> ();
    }
}
