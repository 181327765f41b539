using UnityEngine;
using UnityEngine.UI;

using Ocean;
using Ocean.Proto;

/// <summary>
/// The dialog that appears when a talent is required to fit or evolve an item.
/// </summary>
public class TalentRequiredDialog : Dialog
{
	public TextLocalizer m_description;
	public TextLocalizer m_name;
	public TextLocalizer m_class;
	public TextLocalizer m_level;
	public Image m_image;
	public TalentIcon m_talentIcon;
	public TextLocalizer m_unlocksAtLevel;
	public GameObject m_lockIcon;
	public GameObject m_evolveIcon;

	/// <returns>Create a TalentRequiredDialog which says what you need for building.</returns>
	public static TalentRequiredDialog CreateFitting(ItemIcon item)
	{
		var dialog = Dialog.GetInstance<TalentRequiredDialog>(SingletonBehaviour<DialogAssets>.Instance.TalentRequiredDialog);
		dialog.PrepareFitting(item);
		return dialog;
	}

	/// <returns>Create a TalentRequiredDialog which says what you need for evolving.</returns>
	public static TalentRequiredDialog CreateEvolution(ItemIcon item)
	{
		var dialog = Dialog.GetInstance<TalentRequiredDialog>(SingletonBehaviour<DialogAssets>.Instance.TalentRequiredDialog);
		dialog.PrepareEvolution(item);
		return dialog;
	}

	private void PrepareFitting(ItemIcon item)
	{
		m_description.TextID = "MI_TALENT_REQUIRED_FOR_FITTING";
		m_lockIcon.SetActive(true);
		m_evolveIcon.SetActive(false);
		Prepare(item, item.ItemData.TalentRequirements);
	}

	private void PrepareEvolution(ItemIcon item)
	{
		m_description.TextID = "MI_TALENT_REQUIRED_FOR_EVOLUTION";
		m_lockIcon.SetActive(false);
		m_evolveIcon.SetActive(true);
		// SingleOrDefault throws if more than one evolution row has this source; if none does, the
		// next line throws on the null row.
		var evolutionRow = StaticData.Evolution.Data.SingleOrDefault(r => r.SourceID == item.ItemData.IDText);
		Prepare(item, new[] { evolutionRow.TalentRequirement });
	}

	/// <summary>
	/// Only the first non-unique requirement that some crew level lists is shown; if none matches,
	/// the dialog keeps whatever it showed before.
	/// </summary>
	private void Prepare(ItemIcon item, string[] reqs)
	{
		// Until we decide to allow users to unlock unique talents, just start unlocking non-unique talents.
		for (int i = 0; i < reqs.Length; ++i)
		{
			if (!CrewController.UniqueTalents.Contains(reqs[i]))
			{
				// Find which crewmember can unlock this talent.
				for (int j = 0; j < StaticData.CrewLevels.Data.Count; ++j)
				{
					var ctalents = StaticData.CrewLevels.Data[j].Talents;
					for (int k = 0; k < ctalents.Length; ++k)
					{
						// k is the talent's position within that crew level, passed one-based to
						// the icon.
						if (ctalents[k] == reqs[i])
						{
							// We found the crewmember!
							var crowRow = CrewRow.Get(StaticData.CrewLevels.Data[j].IDText);
							m_name.TextID = crowRow.Name;
							m_class.TextID = crowRow.Description;

							// Show level
							var crewLevel = CrewController.GetLevel(crowRow.ID);
							// A level of zero or less is treated as the crew member not being
							// hired.
							if (crewLevel > 0)
							{
								m_level.SetArguments(crewLevel);
							}
							else
							{
								m_level.SetArguments(Singleton<Localization>.Instance.Get("MI_CREW_NOT_HIRED"));
							}

							// Set the image and the talent
							m_image.sprite = SceneAssets.Get<Sprite>(crowRow.Icon);
							m_image.SetNativeSize();
							m_talentIcon.Prepare(crowRow, StaticData.CrewLevels.Data[j], TalentRow.Get(reqs[i]), null, (uint)(k + 1), null);
							m_unlocksAtLevel.SetArguments(StaticData.CrewLevels.Data[j].Level);
							return;
						}
					}
				}
			}
		}
	}
}
