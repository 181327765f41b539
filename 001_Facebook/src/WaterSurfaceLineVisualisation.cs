using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class WaterSurfaceLineVisualisation : AimingVisualization
{
	private void Start()
	{
		GameObject gameObject = new GameObject();
		gameObject.transform.parent = base.gameObject.transform;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localRotation = Quaternion.identity;
		this.m_renderer = gameObject.AddComponent<MeshRenderer>();
		this.m_renderer.material = this.m_material;
		this.m_mesh = gameObject.AddComponent<MeshFilter>().mesh;
		this.m_mesh.MarkDynamic();
		List<Vector2> list = new List<Vector2>();
		List<Color32> list2 = new List<Color32>();
		List<int> list3 = new List<int>();
		// LateUpdate runs before the other mesh data is set, so the vertex count exists before
		// triangles index it.
		this.LateUpdate();
		// Segment count is 10/0.2 = 50, giving 100 vertices in left/right pairs along the line.
		int num = (int)(this.AIMING_LINE_LENGTH / this.AIMING_LINE_WIDTH);
		for (int i = 0; i < num; i++)
		{
			float num2 = (float)i / (float)(num - 1);
			// Alpha fades as 1 - t³. For example, halfway gives (1 - 0.125) * 255 = 223.
			byte a = (byte)((1f - num2 * num2 * num2) * 255f);
			Color32 item = new Color32(0, 0, 0, a);
			// Points nearer than the arming distance are coloured red, and the rest green.
			if (this.Skill.Static.ArmingDistance != null && num2 * this.AIMING_LINE_LENGTH < this.Skill.Static.ArmingDistance.Value)
			{
				item.r = byte.MaxValue;
			}
			else
			{
				item.g = byte.MaxValue;
			}
			list2.Add(item);
			list2.Add(item);
			list.Add(new Vector2(0f, (float)i));
			list.Add(new Vector2(1f, (float)i));
		}
		for (int j = 0; j < num - 1; j++)
		{
			int num3 = j * 2;
			list3.Add(num3);
			list3.Add(num3 + 2);
			list3.Add(num3 + 1);
			list3.Add(num3 + 3);
			list3.Add(num3 + 1);
			list3.Add(num3 + 2);
		}
		this.LateUpdate();
		this.m_mesh.SetUVs(0, list);
		this.m_mesh.SetColors(list2);
		this.m_mesh.SetTriangles(list3, 0);
		// Large fixed bounds stop the mesh from being culled, since its vertices are world
		// positions rebuilt each frame.
		this.m_mesh.bounds = new Bounds(Vector3.zero, Vector3.one * 1000f);
	}

	[Unity.IL2CPP.CompilerServices.Il2CppSetOption(Unity.IL2CPP.CompilerServices.Option.ArrayBoundsChecks, false), Unity.IL2CPP.CompilerServices.Il2CppSetOption(Unity.IL2CPP.CompilerServices.Option.NullChecks, false)]
	private void LateUpdate()
	{
		// The object is kept at the origin with no rotation because vertices are written in world
		// coordinates.
		base.transform.position = Vector3.zero;
		base.transform.rotation = Quaternion.identity;
		Vector2 a = Maths.ToVector2(this.PlayerBoat.transform.position);
		// The line always has a fixed length of 10 toward the target, whatever the target's
		// distance.
		Vector2 b = a + (Maths.ToVector2(this.Target) - a).normalized * this.AIMING_LINE_LENGTH;
		Vector2 b2 = Maths.Normal(b - a).normalized * this.AIMING_LINE_WIDTH * 0.5f;
		Vector2 b3 = b - a;
		int num = (int)(this.AIMING_LINE_LENGTH / this.AIMING_LINE_WIDTH);
		SubdivisionWater instance = SingletonBehaviour<SubdivisionWater>.Instance;
		this.m_vertices.Clear();
		for (int i = 0; i < num; i++)
		{
			float d = (float)i / (float)(num - 1);
			Vector2 v = a + b3 * d;
			Vector2 v2 = v - b2;
			Vector2 v3 = v + b2;
			// Each vertex pair straddles the line by half the width and is raised to the sampled
			// water height.
			this.m_vertices.Add(new Vector3(v2.x, instance.SampleHeight(v2.x, v2.y), v2.y));
			this.m_vertices.Add(new Vector3(v3.x, instance.SampleHeight(v3.x, v3.y), v3.y));
		}
		this.m_mesh.SetVertices(this.m_vertices);
	}

	public Material m_material;

	private Mesh m_mesh;

	private Renderer m_renderer;

	private readonly float AIMING_LINE_LENGTH = 10f;

	private readonly float AIMING_LINE_WIDTH = 0.2f;

	private List<Vector3> m_vertices = new List<Vector3>();
}
