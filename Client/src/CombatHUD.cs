/*
 * Drives the combat screen. It switches the control, observer, pre-battle, battle-ended and exit
 * panels as the player's boat comes and goes and as the arena state changes, shows fleet command
 * messages and buff icons, and applies stuns. Start registers debug-menu entries,
 * InstanceController events and RealtimeConnection listeners, which OnDestroy removes, and finds
 * and hides the FlightMode object under SimpleCamera. When the arena is over it waits for
 * ArenaController's result, then hides itself and spawns the results screen.
 */
using UnityEngine;
using System.Collections;
using Ocean.Proto;

public class CombatHUD : SingletonBehaviour<CombatHUD>
{
    public GameObject m_fleetCommandMessagePrefab;

    public GameObject m_controls;
    public GameObject m_fleetCommands;
    public GameObject m_preBattle;
    public GameObject m_observer;
    public GameObject m_battleHasEnded;
    public GameObject m_messages;
    public GameObject m_fleetCommandMessages;
    public GameObject m_resultsPrefab;
    public GameObject m_exitButton;
    public Transform m_buffs;
    public Transform m_debuffs;

    PlayerBoat m_playerBoat;
    FlightMode m_flightMode;

    void Start()
    {
        // Turning the HUD off from the debug menu turns flight mode on, and the reverse.
        DebugMenu.AddToggle(this, "CombatHUD", true, delegate (bool enable)
        {
            gameObject.SetActive(enable);
            EnableFlightMode(!enable);
        });
        DebugMenu.AddToggle(this, "PlayerIndicators", true, delegate (bool enable)
        {
            SingletonBehaviour<PlayerIndicators>.Instance.gameObject.SetActive(enable);
        });
        DebugMenu.AddAction(this, "Leave instance", delegate ()
        {
            InstanceController.Exit();
        });
        DebugMenu.AddToggle(this, "Env particles", true, delegate (bool enable)
        {
            // Affects every particle system in the scene; passing true also covers each system's
            // children.
            var ps = FindObjectsOfType<ParticleSystem>();
            foreach (var p in ps)
            {
                if (enable)
                    p.Play(true);
                else
                {
                    p.Stop(true);
                    p.Clear(true);
                }
            }
        });
        InstanceController.OnBoatAdded += OnBoatAdded;
        InstanceController.OnBoatRemoved += OnBoatRemoved;
        InstanceController.OnFleetCommand += OnFleetCommand;
        RealtimeConnection.AddListener<Stun>(OnStun);
        RealtimeConnection.AddListener<ArenaState>(OnArenaState);

        // EnableFlightMode relies on this reference.
        m_flightMode = SingletonBehaviour<SimpleCamera>.Instance.gameObject.GetComponentInChildren<FlightMode>();
        m_flightMode.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        InstanceController.OnBoatAdded -= OnBoatAdded;
        InstanceController.OnBoatRemoved -= OnBoatRemoved;
        InstanceController.OnFleetCommand -= OnFleetCommand;
        RealtimeConnection.RemoveListenersForTarget(this);
        DebugMenu.Remove(this);
    }

    /// <summary>
    /// Flight mode and the boat's sail camera and offset aiming are mutually exclusive. With no
    /// player boat, only the flight mode object changes.
    /// </summary>
    void EnableFlightMode(bool value)
    {
        m_flightMode.gameObject.SetActive(value);
        if (m_playerBoat != null)
        {
            m_playerBoat.GetComponent<SailCameraController>().enabled = !value;
            m_playerBoat.GetComponentInChildren<OffsetAiming>().enabled = !value;
        }
    }
    void OnStun(Stun msg)
    {
        // The stun runs from msg.frame to msg.frame + msg.duration; for example, frame 100 with
        // duration 30 ends at 130.
        SkillSystem.SetStun(msg.frame, msg.frame + msg.duration);
    }

    void OnBoatAdded(Boat boat)
    {
        // Only the local player's boat affects the HUD.
        if (boat.Player.ID == InstanceController.PlayerID)
        {
            // The as cast gives null for a boat that is not a PlayerBoat, which hides the controls
            // just as a removal would.
            SetPlayerBoat(boat as PlayerBoat);
        }
    }

    void OnBoatRemoved(Boat boat)
    {
        if (boat.Player.ID == InstanceController.PlayerID)
        {
            SetPlayerBoat(null);
        }
    }

    void OnFleetCommand(InstanceController.Player source, InstanceController.Player target, Emote.Action action)
    {
        // Each command gets its own message object under m_fleetCommandMessages; passing false
        // keeps the prefab's local layout.
        GameObject fleetCommandMessageObject = Instantiate(m_fleetCommandMessagePrefab);
        FleetCommandMessage fcm = fleetCommandMessageObject.GetComponent<FleetCommandMessage>();
        fcm.Prepare(source, target, action);
        fleetCommandMessageObject.transform.SetParent(m_fleetCommandMessages.transform, false);
    }

    /// <summary>
    /// With a boat, controls and fleet commands show; without one, the observer view and exit
    /// button appear instead.
    /// </summary>
    public void SetPlayerBoat(PlayerBoat pb)
    {
        m_playerBoat = pb;
        EnableControls(pb != null);
        EnableFleetCommands(pb != null);
    }

    void EnableControls(bool enable)
    {
        m_controls.SetActive(enable);
        m_observer.SetActive(!enable);
        // The exit button is shown exactly when the controls are hidden.
        ShowExitButton(!enable);
    }

    void EnableFleetCommands(bool enable)
    {
        m_fleetCommands.SetActive(enable);
    }

    public void Update()
    {
    }

    void OnArenaState(ArenaState msg)
    {
        switch (msg.state)
        {
            // EnableControls(false) turns the observer view and exit button on, so the next lines
            // turn them off again. Before the battle only the fleet commands and the pre-battle
            // panel show.
            case ArenaState.State.WAITING_FOR_PLAYERS:
                {
                    EnableControls(false);
                    EnableFleetCommands(true);

                    m_exitButton.SetActive(false);
                    m_observer.SetActive(false);
                    m_preBattle.SetActive(true);
                    break;
                }
            case ArenaState.State.STARTED:
                {
                    // Once started, the controls depend on whether the player has a boat.
                    EnableControls(m_playerBoat != null);
                    EnableFleetCommands(m_playerBoat != null);

                    m_preBattle.SetActive(false);
                    break;
                }
            case ArenaState.State.ALMOST_OVER:
                {
                    EnableControls(m_playerBoat != null);
                    EnableFleetCommands(m_playerBoat != null);

                    m_preBattle.SetActive(false);
                    // Same as STARTED, plus the battle-ended banner.
                    m_battleHasEnded.SetActive(true);
                    break;
                }
            case ArenaState.State.OVER:
                {
                    EnableControls(false);
                    EnableFleetCommands(false);

                    m_preBattle.SetActive(false);
                    // The results screen comes from the coroutine once ArenaController has a
                    // result.
                    StartCoroutine(GotToPostBattle());
                    break;
                }
        }
    }

    IEnumerator GotToPostBattle()
    {
        // Polls once per frame. If ArenaResult is never set, the results screen never appears.
        while (SingletonBehaviour<ArenaController>.Instance.ArenaResult == null)
        {
            yield return null;
        }

        m_observer.SetActive(false);
        m_battleHasEnded.SetActive(false);
        gameObject.SetActive(false);
        Instantiate(m_resultsPrefab);
    }

    public void ShowExitButton(bool show)
    {
        m_exitButton.SetActive(show);
    }

    public void AddBuffIcon(BuffIcon icon, bool isBuff)
    {
        if (isBuff)
            icon.transform.SetParent(m_buffs, false);
        else
        {
            icon.transform.SetParent(m_debuffs, false);
            // A new debuff is moved to the first sibling position, ahead of existing ones; buffs
            // keep their appended position.
            icon.transform.SetAsFirstSibling();
        }
    }

    public void RemoveBuffIcon(BuffIcon icon)
    {
        GameObject.Destroy(icon.gameObject);
    }
}
