using UnityEngine;
using UnityEngine.UI;
public class TargetDistance : MonoBehaviour
{
	private Text m_tc;

	private AimingReticle m_ar;

	/// <summary>
	/// Shared scratch buffer holding "d d . d"; only characters 0, 1 and 3 are rewritten.
	/// </summary>
	private static char[] buffer = new char[]
	{
		'1',
		'0',
		'.',
		'0'
	};

	private void Start()
	{
		this.m_tc = base.GetComponent<Text>();
		this.m_ar = base.GetComponentInParent<AimingReticle>();
	}

	private void Update()
	{
		// With no skill selected the label is left in its last state.
		if (this.m_ar.CurrentSkill != null)
		{
			if (this.m_ar.DistanceToReach > 0f)
			{
				this.m_tc.text = TargetDistance.FloatToStringFast(this.m_ar.DistanceToReach);
				this.m_tc.enabled = true;
			}
			else
			{
				this.m_tc.enabled = false;
			}
		}
	}

	private static string FloatToStringFast(float value)
	{
		//Float ToString allocates a bunch of memory every time it gets called.
		//This getting called in Update creates a big GC load.
		//So now we're doing it all manually this way.
		if (value < 10f)
		{
			// 48 is the character '0'; e.g. 7.36 gives "7.3", truncating rather than rounding.
			buffer[1] = (char)(48 + (int)value);
			buffer[3] = (char)(48 + (int)((value - (int)value) * 10));
			return new string(buffer, 1, 3);
		}
		if (value < 100f)
		{
			// Tens digit, then units; e.g. 42.9 gives "42.9".
			buffer[0] = (char)(48 + (int)(value * 0.1f));
			buffer[1] = (char)(48 + (int)value - (int)(value * 0.1f) * 10);
			buffer[3] = (char)(48 + (int)((value - (int)value) * 10));
			return new string(buffer, 0, 4);
		}
		return ">100.0";
	}
}
