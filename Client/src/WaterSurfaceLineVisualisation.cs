/*
 * Draws the aiming line as a ribbon mesh lying on the water, 10 units long and 0.2 wide, from the
 * player boat toward Target. Start builds the fixed parts once on a child object: colors, UVs and
 * triangles. LateUpdate rewrites the vertex positions every frame so each edge point sits at the
 * sampled water height.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class WaterSurfaceLineVisualisation : AimingVisualization
{
	private void Start()
	{
		GameObject lineObject = new GameObject();
		lineObject.transform.parent = base.gameObject.transform;
		lineObject.transform.localPosition = Vector3.zero;
		lineObject.transform.localRotation = Quaternion.identity;
		this.m_renderer = lineObject.AddComponent<MeshRenderer>();
		this.m_renderer.material = this.m_material;
		this.m_mesh = lineObject.AddComponent<MeshFilter>().mesh;
		this.m_mesh.MarkDynamic();
		List<Vector2> uvs = new List<Vector2>();
		List<Color32> colors = new List<Color32>();
		List<int> triangles = new List<int>();
		// Vertices must exist before SetTriangles, because triangle indices are checked against
		// the mesh's current vertex count.
		this.LateUpdate();
		// 10 / 0.2 gives 50 cross-sections with two vertices each, or 100 vertices.
		int segmentCount = (int)(this.AIMING_LINE_LENGTH / this.AIMING_LINE_WIDTH);
		for (int i = 0; i < segmentCount; i++)
		{
			float t = (float)i / (float)(segmentCount - 1);
			// Alpha falls off with t cubed: 255 at the start, about 223 halfway and 0 at the end.
			byte alpha = (byte)((1f - t * t * t) * 255f);
			Color32 color = new Color32(0, 0, 0, alpha);
			// Points closer than the skill's arming distance are red and the rest are green; with
			// an arming distance of 3, sections 0 to 14 are red.
			if (this.Skill.Static.ArmingDistance != null && t * this.AIMING_LINE_LENGTH < this.Skill.Static.ArmingDistance.Value)
			{
				color.r = byte.MaxValue;
			}
			else
			{
				color.g = byte.MaxValue;
			}
			colors.Add(color);
			colors.Add(color);
			// u is 0 or 1 across the width, and v advances by one per section.
			uvs.Add(new Vector2(0f, (float)i));
			uvs.Add(new Vector2(1f, (float)i));
		}
		for (int j = 0; j < segmentCount - 1; j++)
		{
			// Each pair of sections forms a quad of two triangles from vertices 2j to 2j+3, giving
			// 49 quads.
			int vertexIndex = j * 2;
			triangles.Add(vertexIndex);
			triangles.Add(vertexIndex + 2);
			triangles.Add(vertexIndex + 1);
			triangles.Add(vertexIndex + 3);
			triangles.Add(vertexIndex + 1);
			triangles.Add(vertexIndex + 2);
		}
		this.LateUpdate();
		this.m_mesh.SetUVs(0, uvs);
		this.m_mesh.SetColors(colors);
		this.m_mesh.SetTriangles(triangles, 0);
		// Large fixed bounds keep the moving world-space mesh from being culled.
		this.m_mesh.bounds = new Bounds(Vector3.zero, Vector3.one * 1000f);
	}

	[Unity.IL2CPP.CompilerServices.Il2CppSetOption(Unity.IL2CPP.CompilerServices.Option.ArrayBoundsChecks, false), Unity.IL2CPP.CompilerServices.Il2CppSetOption(Unity.IL2CPP.CompilerServices.Option.NullChecks, false)]
	private void LateUpdate()
	{
		// The object is pinned at the origin with no rotation, so the world-space vertex positions
		// are drawn as they are.
		base.transform.position = Vector3.zero;
		base.transform.rotation = Quaternion.identity;
		Vector2 start = Maths.ToVector2(this.PlayerBoat.transform.position);
		// The end always lies 10 units along the direction to Target, whatever the target's
		// distance; if both map to the same point, the direction normalizes to zero and every
		// point collapses onto the start.
		Vector2 end = start + (Maths.ToVector2(this.Target) - start).normalized * this.AIMING_LINE_LENGTH;
		// The Maths.Normal of the line is scaled to 0.1 and added and subtracted at each section
		// center to form the two edges.
		Vector2 halfWidth = Maths.Normal(end - start).normalized * this.AIMING_LINE_WIDTH * 0.5f;
		Vector2 lineVector = end - start;
		int segmentCount = (int)(this.AIMING_LINE_LENGTH / this.AIMING_LINE_WIDTH);
		SubdivisionWater water = SingletonBehaviour<SubdivisionWater>.Instance;
		this.m_vertices.Clear();
		for (int i = 0; i < segmentCount; i++)
		{
			float t = (float)i / (float)(segmentCount - 1);
			Vector2 center = start + lineVector * t;
			Vector2 rightEdge = center - halfWidth;
			Vector2 leftEdge = center + halfWidth;
			this.m_vertices.Add(new Vector3(rightEdge.x, water.SampleHeight(rightEdge.x, rightEdge.y), rightEdge.y));
			this.m_vertices.Add(new Vector3(leftEdge.x, water.SampleHeight(leftEdge.x, leftEdge.y), leftEdge.y));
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
