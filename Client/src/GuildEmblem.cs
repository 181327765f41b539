/*
 * Draws a guild emblem by putting a custom material on the RawImage and filling in its base and
 * icon textures, colours and flip flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GuildEmblem: MonoBehaviour
{
	public Material CustomEmblemMaterial;
	public Color BaseColourA;
	public Color BaseColourB;
	public Color IconColour;
	public uint BaseID;
	public uint IconID;
	public bool Flip;
	public bool Refresh;

	private RawImage m_image;

	public Color HueToColour(uint hue)
	{
		return Color.white;
	}

	public uint ColourToHue(Color colour)
	{
		return 0;
	}

	private void Start()
	{
		Refresh = true;
		m_image = GetComponent<RawImage> ();
	}

	// Update is called once per frame
	void Update ()
    {
		// Work happens only when Refresh is set; Start sets it, so the first frame applies the
		// emblem, and setting it again reapplies it. Single throws unless exactly one base row and
		// one icon row match the IDs.
		if (Refresh) {
			m_image.texture = null;
			m_image.material = CustomEmblemMaterial;
			CustomEmblemMaterial.SetTexture ("_BaseTexture", SceneAssets.Get<Sprite>(StaticData.EmblemBases.Where(e => e.ID == BaseID).Single().Filename).texture);
			CustomEmblemMaterial.SetTexture ("_IconTexture", SceneAssets.Get<Sprite>(StaticData.EmblemIcons.Where(e => e.ID == IconID).Single().Filename).texture);
			CustomEmblemMaterial.SetColor ("_BaseColourA", BaseColourA);
			CustomEmblemMaterial.SetColor ("_BaseColourB", BaseColourB);
			CustomEmblemMaterial.SetColor ("_IconColour", IconColour);
			CustomEmblemMaterial.SetFloat ("_XFlip", Flip ? 1.0f : 0.0f);
			Refresh = false;
		}
	}
}
