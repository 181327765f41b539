using UnityEngine;
using System.Collections.Generic;

public class AimingSelector : SingletonBehaviour<AimingSelector>
{
    // OnDestroy doesn't seem to be called on this object in the editor most of the time,
    // so this reference is for destroying previous aiming instances in ChooseAiming()
    private GameObject m_currentAiming;

    public List<string> m_aiming = new List<string>();

    public Aiming SelectedAiming { get; private set; }

    /// <summary>
    /// Starts at 1, so Awake loads the second entry (offset aiming in the debug menu) by default.
    /// </summary>
    private int m_currentAimingIndex = 1;

    // Separate method to allow changing aiming dynamically.
    public void ChooseAiming(int index)
    {
        // An index outside the list is ignored and the current aiming stays in place.
        if (index >= 0 && index < m_aiming.Count)
        {
            if (m_currentAiming != null)
            {
                Destroy(m_currentAiming);
            }
            m_currentAimingIndex = index;
            m_currentAiming = Instantiate(Resources.Load<GameObject>("prefabs/" + m_aiming[index]));
            m_currentAiming.transform.SetParent(transform);
            m_currentAiming.SetActive(true);
            SelectedAiming = m_currentAiming.GetComponent<Aiming>();
        }
    }

    public override void Awake()
    {
        base.Awake();

        // no aiming in tutorial
        if (InstanceController.MapData != null &&
            InstanceController.MapData.Type == Ocean.Data.MapType.Type.TUTORIAL)
        {
            // In the tutorial only this component is destroyed, so no aiming is created.
            Destroy(this);
            return;
        }

        if (m_currentAiming == null)
        {
            ChooseAiming(m_currentAimingIndex);
        }

        DebugMenu.AddAction(this, "Ray aiming", () => ChooseAiming(0));
        DebugMenu.AddAction(this, "Offset aiming", () => ChooseAiming(1));
    }

    private void CycleModes()
    {
        ++m_currentAimingIndex;
        if (m_currentAimingIndex >= m_aiming.Count)
        {
            m_currentAimingIndex = 0;
        }
        ChooseAiming(m_currentAimingIndex);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        DebugMenu.Remove(this);

        if (m_currentAiming != null)
        {
            Destroy(m_currentAiming);
        }
    }
}
