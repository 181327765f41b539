/*
 * Draws a target decal at the end of a mortar arc. After the base class updates the trajectory,
 * LateUpdate resets the rotation and moves a lazily created child decal to m_trajectory.Back(). It
 * sizes the decal from the aiming value and colours it green on WATER or PLAYER_ENEMY hits, black
 * otherwise.
 */
using UnityEngine;

public class MortarArcVisualisation : ArcTrajectory
{
  public Material m_material;

  private Decal m_targetAreaDecal;
  private Decal targetAreaDecal
  {
    get
    {
      if(m_targetAreaDecal == null)
      {
        // Creating the decal also creates the renderer and mesh filter, which LateUpdate uses
        // right after reading this property.
        lazyCreateDecal();
      }
      return m_targetAreaDecal;
    }
  }

  GameObject m_targetAreaObject;
  MeshFilter m_targetAreaMesh;
  Renderer m_targetAreaRenderer;

  void LateUpdate () {
    DoUpdate();
    transform.rotation = Quaternion.identity;

    Decal decal = targetAreaDecal;
    decal.SetMesh(m_targetAreaMesh.mesh);
    m_targetAreaObject.transform.position = m_trajectory.Back();
    decal.SetRadius(Skill.Static.AimingData.Value);
    decal.Generate();
    m_targetAreaRenderer.material.SetColor("_Colour", (m_collisionType == Projectile.CollisionType.WATER || m_collisionType == Projectile.CollisionType.PLAYER_ENEMY) ? Color.green : Color.black);

	}

  void lazyCreateDecal()
  {
    m_targetAreaObject = new GameObject();
    m_targetAreaDecal = m_targetAreaObject.AddComponent<Decal>();
    m_targetAreaObject.transform.parent = gameObject.transform;
    m_targetAreaRenderer = m_targetAreaObject.AddComponent<MeshRenderer>();
    m_targetAreaRenderer.material = m_material;
    m_targetAreaMesh = m_targetAreaObject.AddComponent<MeshFilter>();
  }
}
