/*
 * Picks and tracks enemy boats for the local player. Clicks on other boats lock a target, the
 * best-scoring enemy is offered each frame as a softer highlight, and callers can step through
 * enemies to the left or right of the aim. The CurrentTarget setter swaps indicator highlights,
 * raises TargetChanged, points the sail camera and updates the next-target button. Update drops
 * locks and offers that die, vanish or outlive the player's own boat. FindClosestTarget scores
 * boats through CheckBoat, while FindTarget sorts them by signed angle. Awake subscribes to boat
 * click events, and OnDestroy removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using Fabric;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class Targeting : MonoBehaviour
{
	/// <summary>
	/// Raised with the newly locked boat, or with null whenever an assignment leaves no lock.
	/// </summary>
	public static event Targeting.TargetEventHandler TargetChanged;

	public enum Direction
	{
		Left = -1,
		Center,
		Right
	}

	public Boat OfferedTarget { get; private set; }

	public Boat CurrentTarget
	{
		get
		{
			return this.m_currentTarget;
		}
		set
		{
			// While an aiming selector exists but its selected aiming is disabled, the whole
			// assignment is ignored, including an assignment of null.
			if (SingletonBehaviour<AimingSelector>.Instance != null && !SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.enabled)
			{
				return;
			}
			if (this.m_currentTarget != null)
			{
				this.m_currentTarget.GetComponent<PlayerIndicatorController>().SetTargeted(false, false);
			}
			// Assigning the boat that is already locked toggles it off, so clicking the same boat
			// twice clears the lock.
			this.m_currentTarget = ((value != this.m_currentTarget) ? value : null);
			if (this.m_currentTarget != null)
			{
				if (Targeting.TargetChanged != null)
				{
					Targeting.TargetChanged(this.m_currentTarget);
				}
				// The arguments (true, true) mark a locked boat; the offered boat below gets
				// (true, false).
				this.m_currentTarget.GetComponent<PlayerIndicatorController>().SetTargeted(true, true);
				if (this.TurnCameraToTarget)
				{
					this.m_sailCamera.LookAtTargetBoat(this.m_currentTarget);
				}
				else
				{
					this.m_sailCamera.FollowTargetBoat(this.m_currentTarget);
				}
			}
			if (this.m_currentTarget == null && Targeting.TargetChanged != null)
			{
				Targeting.TargetChanged(null);
			}
			// Once no lock is left, the offered boat gets its softer highlight back.
			if (this.OfferedTarget != null && this.m_currentTarget == null && this.OfferedTarget.GetComponent<PlayerIndicatorController>() != null)
			{
				this.OfferedTarget.GetComponent<PlayerIndicatorController>().SetTargeted(true, false);
			}
			if (SingletonBehaviour<NextTargetButton>.Instance != null)
			{
				SingletonBehaviour<NextTargetButton>.Instance.TargetState(this.m_currentTarget != null);
			}
		}
	}

	/// <summary>
	/// Chooses whether a new lock makes the camera look at the boat or only follow it; Awake sets
	/// it to true.
	/// </summary>
	public bool TurnCameraToTarget { get; set; }

	private void Awake()
	{
		this.m_pb = base.GetComponent<PlayerBoat>();
		this.m_sailCamera = UnityEngine.Object.FindObjectOfType<SailCameraController>();
		// Boats already present at wake-up get click handlers here, and later boats arrive through
		// OnBoatAdded; the local player's own boat is skipped.
		foreach (KeyValuePair<uint, InstanceController.Player> keyValuePair in SingletonBehaviour<InstanceController>.Instance.Players)
		{
			if (keyValuePair.Key != InstanceController.PlayerID && !(keyValuePair.Value.ActiveBoat == null))
			{
				this.RegisterBoat(keyValuePair.Value.ActiveBoat);
			}
		}
		InstanceController.OnBoatAdded += this.RegisterBoat;
		InstanceController.OnBoatRemoved += this.UnregisterBoat;
		this.TurnCameraToTarget = true;
		// The sticky_targets preference, stored as 1 for on, raises the distance weight from 0.5
		// to 1, so distance counts as much as angle in CheckBoat weights.
		this.m_stickyTargets = (PlayerPrefs.GetInt("controls.sticky_targets", 0) == 1);
		if (this.m_stickyTargets)
		{
			this.m_distanceWeight = 1f;
			this.m_angleWeight = 1f;
			return;
		}
		this.m_distanceWeight = 0.5f;
		this.m_angleWeight = 1f;
	}

	private void OnDestroy()
	{
		InstanceController.OnBoatAdded -= this.RegisterBoat;
		InstanceController.OnBoatRemoved -= this.UnregisterBoat;
		// Click handlers are detached only if the InstanceController singleton still exists at
		// teardown.
		if (SingletonBehaviour<InstanceController>.Instance != null)
		{
			foreach (KeyValuePair<uint, InstanceController.Player> keyValuePair in SingletonBehaviour<InstanceController>.Instance.Players)
			{
				if (keyValuePair.Value.ActiveBoat != null)
				{
					this.UnregisterBoat(keyValuePair.Value.ActiveBoat);
				}
			}
		}
	}

	private void RegisterBoat(Boat boat)
	{
		ClickableShip clickableShip = boat.GetComponent<ClickableShip>();
		if (clickableShip != null)
		{
			clickableShip.OnShipClicked += new ClickableShip.ShipClicked(this.OnBoatClicked);
		}
	}

	private void UnregisterBoat(Boat boat)
	{
		ClickableShip clickableShip = boat.GetComponent<ClickableShip>();
		if (clickableShip != null)
		{
			clickableShip.OnShipClicked -= new ClickableShip.ShipClicked(this.OnBoatClicked);
		}
	}

	private void OnBoatClicked(Boat boat)
	{
		// On ranked solo maps, a click opens the player's info dialog instead of targeting.
		if (InstanceController.MapData.Type == MapType.Type.RANKED_SOLO)
		{
			PlayerInfoDialog.Create(boat.Player.ID).Show();
			return;
		}
		this.CurrentTarget = boat;
	}

	/// <summary>
	/// Returns degrees from 0 to 180 between the camera's unflattened forward and the flattened
	/// line from own boat to target, or -1 when there is no lock.
	/// </summary>
	public float GetAngleToTarget()
	{
		if (this.m_currentTarget)
		{
			Transform cameraTransform = this.m_sailCamera.m_camera.Camera.transform;
			Vector3 targetPosition = this.m_currentTarget.transform.position;
			targetPosition.y = 0f;
			Vector3 ownPosition = this.m_pb.transform.position;
			ownPosition.y = 0f;
			return Vector3.Angle(cameraTransform.forward, targetPosition - ownPosition);
		}
		return -1f;
	}

	private void Update()
	{
		if (this.CurrentTarget != null)
		{
			if (!this.CurrentTarget.gameObject.activeSelf || this.CurrentTarget.Dead)
			{
				// This goes through the setter, so it is skipped while aiming is disabled.
				this.CurrentTarget = null;
			}
			// When the local boat is dead, the lock is dropped by writing the field directly: no
			// TargetChanged event is raised and the camera and button are not updated.
			if (SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.Dead && this.m_currentTarget != null && this.m_currentTarget.GetComponent<PlayerIndicatorController>() != null)
			{
				this.m_currentTarget.GetComponent<PlayerIndicatorController>().SetTargeted(false, false);
				this.m_currentTarget = null;
			}
		}
		if (this.OfferedTarget != null && SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.Dead)
		{
			if (this.OfferedTarget.GetComponent<PlayerIndicatorController>() != null)
			{
				this.OfferedTarget.GetComponent<PlayerIndicatorController>().SetTargeted(false, false);
			}
			this.OfferedTarget = null;
		}
		// This runs only outside ranked solo and while the player is alive; the button is enabled
		// if any boat on another team is active and not dead.
		if (InstanceController.MapData.Type != MapType.Type.RANKED_SOLO && !SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.Dead)
		{
			bool anyEnemyAlive = false;
			foreach (KeyValuePair<uint, InstanceController.Player> keyValuePair in SingletonBehaviour<InstanceController>.Instance.Players)
			{
				if (keyValuePair.Value.Team != SingletonBehaviour<InstanceController>.Instance.PlayerTeam)
				{
					Boat activeBoat = keyValuePair.Value.ActiveBoat;
					if (activeBoat != null && !activeBoat.Dead && activeBoat.gameObject.activeSelf)
					{
						anyEnemyAlive = true;
					}
				}
			}
			if (SingletonBehaviour<NextTargetButton>.Instance != null)
			{
				SingletonBehaviour<NextTargetButton>.Instance.SetEnabled(anyEnemyAlive);
			}
			this.UpdateOfferedTarget();
		}
	}

	private void UpdateOfferedTarget()
	{
		// Passing the current offer makes FindClosestTarget weigh it first, so it holds unless a
		// rival clearly beats it.
		Boat closestTarget = this.FindClosestTarget(this.OfferedTarget, true);
		if (closestTarget != this.OfferedTarget)
		{
			// Highlights change only while there is no lock, so the offer never overwrites the
			// locked boat's mark.
			if (this.OfferedTarget != null && this.CurrentTarget == null && this.OfferedTarget.GetComponent<PlayerIndicatorController>() != null)
			{
				this.OfferedTarget.GetComponent<PlayerIndicatorController>().SetTargeted(false, false);
			}
			if (closestTarget != null && this.CurrentTarget == null && closestTarget.GetComponent<PlayerIndicatorController>() != null)
			{
				closestTarget.GetComponent<PlayerIndicatorController>().SetTargeted(true, false);
			}
			this.OfferedTarget = closestTarget;
		}
	}

	/// <summary>
	/// Returns the lowest-weight enemy, or null. The current boat is scored first with factor 1
	/// against a start of 1E+06, so it wins whenever it is inside the angle limit. Each later boat
	/// must then weigh under 0.95 times the best so far.
	/// </summary>
	internal Boat FindClosestTarget(Boat current = null, bool applyAngleLimit = true)
	{
		Boat result = null;
		float minDistance = 1E+06f;
		float smallestAngle = 180f;
		float minWeight = minDistance;
		float stickynessFactor = 0.95f;
		// With sticky targets and a current boat, the factor drops to 0.01, so a challenger needs
		// under 1% of the held weight.
		if (this.m_stickyTargets && current != null)
		{
			stickynessFactor = 0.01f;
		}
		if (current != null)
		{
			this.CheckBoat(applyAngleLimit, ref result, ref minDistance, ref smallestAngle, ref minWeight, current, 1f);
		}
		using (Dictionary<uint, InstanceController.Player>.Enumerator enumerator = SingletonBehaviour<InstanceController>.Instance.Players.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				if (enumerator.Current.Key != InstanceController.PlayerID)
				{
					Boat activeBoat = enumerator.Current.Value.ActiveBoat;
					// While the user rotates the camera, the factor becomes 1 for the rest of the
					// loop, so the plain lowest weight wins with no bonus for the held boat.
					if (this.m_sailCamera.UserRotating)
					{
						stickynessFactor = 1f;
					}
					this.CheckBoat(applyAngleLimit, ref result, ref minDistance, ref smallestAngle, ref minWeight, activeBoat, stickynessFactor);
				}
			}
		}
		return result;
	}

	private void CheckBoat(bool applyAngleLimit, ref Boat result, ref float minDistance, ref float smallestAngle, ref float minWeight, Boat boat, float stickynessFactor)
	{
		// Only active, living boats on another team are scored; a winner is reported by
		// overwriting the ref arguments.
		if (boat != null && boat.gameObject.activeSelf && !boat.Dead && boat.Player.Team != SingletonBehaviour<InstanceController>.Instance.PlayerTeam)
		{
			Vector3 boatPosition = boat.transform.position;
			Vector3 ownPosition = this.m_pb.transform.position;
			Vector3 forward = this.m_sailCamera.m_camera.Camera.transform.forward;
			forward.y = 0f;
			boatPosition.y = 0f;
			ownPosition.y = 0f;
			Vector3 toBoat = boatPosition - ownPosition;
			float distance = toBoat.magnitude;
			float angle = Vector3.Angle(forward, toBoat);
			float forwardDistance = Vector3.Dot(toBoat, forward.normalized);
			// Example, non-sticky: a boat 20 units away at 10 degrees weighs 20*0.5 + 10*1 = 20.
			float weight = distance * this.m_distanceWeight + angle * this.m_angleWeight;
			if (forwardDistance < 0f)
			{
				// Boats behind the camera's flattened forward add 75 per unit behind, so a boat 2
				// units behind gains 150.
				weight += Mathf.Abs(forwardDistance) * this.m_behindPlayerDistanceWeight;
			}
			// The allowed angle narrows with distance: 80 degrees at 0 units, 55 at 2.5 units and
			// 30 from 5 units on.
			bool withinAngleLimit = !applyAngleLimit || (applyAngleLimit && angle < Mathf.Lerp(this.m_targetSearchingAngleMax, this.m_targetSearchingAngle, Mathf.Min(distance * 0.2f, 1f)));
			if (weight < minWeight * stickynessFactor && withinAngleLimit)
			{
				result = boat;
				minDistance = distance;
				smallestAngle = angle;
				minWeight = weight;
			}
		}
	}

	/// <summary>
	/// Orders candidates by ascending signed angle, from leftmost to rightmost.
	/// </summary>
	private static int CompareTCs(Targeting.TargetCandidate a, Targeting.TargetCandidate b)
	{
		if (a.angle < b.angle)
		{
			return -1;
		}
		if (a.angle == b.angle)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Returns the unflattened vector from own boat to the chosen boat, or the SimpleCamera's
	/// forward if FindTarget finds none.
	/// </summary>
	public Vector3 FindTargetDirection(Targeting.Direction lookDirection, Boat referenceBoat)
	{
		Vector3 ownPosition = this.m_pb.transform.position;
		Vector3 result = SingletonBehaviour<SimpleCamera>.Instance.transform.forward;
		Boat boat = this.FindTarget(lookDirection, referenceBoat, true);
		if (boat != null)
		{
			result = boat.transform.position - ownPosition;
		}
		return result;
	}

	/// <summary>
	/// Returns null when there are no candidates and the single candidate whatever the direction;
	/// otherwise it picks relative to referenceBoat or, without one, to the aim.
	/// </summary>
	public Boat FindTarget(Targeting.Direction lookDirection, Boat referenceBoat, bool onlyEnemy = true)
	{
		List<Targeting.TargetCandidate> candidates = new List<Targeting.TargetCandidate>();
		Vector3 direction = SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.GetAimingRay().direction;
		direction.y = 0f;
		Vector3 ownPosition = this.m_pb.transform.position;
		ownPosition.y = 0f;
		// With a reference boat, angles are measured from the own boat's forward instead of the
		// aiming ray.
		if (referenceBoat != null)
		{
			direction = this.m_pb.transform.forward;
		}
		direction.y = 0f;
		using (Dictionary<uint, InstanceController.Player>.Enumerator enumerator = SingletonBehaviour<InstanceController>.Instance.Players.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<uint, InstanceController.Player> keyValuePair = enumerator.Current;
				Boat activeBoat = keyValuePair.Value.ActiveBoat;
				if (activeBoat != null && keyValuePair.Key != InstanceController.PlayerID && activeBoat.gameObject.activeSelf && !activeBoat.Dead && (!onlyEnemy || (onlyEnemy && activeBoat.Player.Team != SingletonBehaviour<InstanceController>.Instance.PlayerTeam)))
				{
					Vector3 targetPosition = activeBoat.TargetPos();
					targetPosition.y = 0f;
					Vector3 toTarget = targetPosition - ownPosition;
					float angle = Vector3.Angle(direction, toTarget);
					float crossY = Vector3.Cross(direction, toTarget).y;
					Targeting.TargetCandidate candidate = new Targeting.TargetCandidate();
					// With z forward and x to the right, a boat on the right gives a positive
					// cross y, so angles run from negative on the left to positive on the right.
					// Mathf.Sign returns 1 for zero, so a boat dead ahead counts as right.
					candidate.angle = Mathf.Sign(crossY) * angle;
					candidate.direction = toTarget;
					candidate.target = activeBoat;
					candidate.name = activeBoat.name;
					candidates.Add(candidate);
				}
			}
		}
		if (candidates.Count == 0)
		{
			return null;
		}
		if (candidates.Count == 1)
		{
			return candidates[0].target;
		}
		candidates.Sort(new Comparison<Targeting.TargetCandidate>(Targeting.CompareTCs));
		// The index stays 0 if the reference boat is not in the list or, without a reference, if
		// no candidate lies to the left.
		int selectedIndex = 0;
		int index = 0;
		using (List<Targeting.TargetCandidate>.Enumerator enumerator = candidates.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				Targeting.TargetCandidate candidate = enumerator.Current;
				// With a reference boat its index is taken; otherwise the last negative angle
				// wins, which is the nearest boat on the left. Example: angles -40, -10, 15, 60
				// give index 1.
				if (referenceBoat != null)
				{
					if (referenceBoat == candidate.target)
					{
						selectedIndex = index;
					}
				}
				else if (candidate.angle < 0f)
				{
					selectedIndex = index;
				}
				index++;
			}
		}
		// Left or Right with a reference boat steps one place and wraps around; Left without a
		// reference keeps the nearest boat on the left.
		if (lookDirection == Targeting.Direction.Left && referenceBoat != null)
		{
			selectedIndex--;
			if (selectedIndex < 0)
			{
				selectedIndex = candidates.Count - 1;
			}
		}
		// Right without a reference moves only off a left boat, so the example picks 15; if no
		// boat is on the left, index 0 already lies to the right and is kept.
		if (lookDirection == Targeting.Direction.Right && (referenceBoat != null || candidates[selectedIndex].angle < 0f))
		{
			selectedIndex++;
			if (selectedIndex >= candidates.Count)
			{
				selectedIndex = 0;
			}
		}
		if (lookDirection == Targeting.Direction.Center)
		{
			if (referenceBoat == null)
			{
				// Center without a reference keeps whichever of the nearest left boat and its
				// right neighbour has the smaller absolute angle, so -10 beats 15 in the example.
				if (selectedIndex < candidates.Count - 1 && Mathf.Abs(candidates[selectedIndex].angle) > Mathf.Abs(candidates[selectedIndex + 1].angle))
				{
					selectedIndex++;
				}
			}
			else
			{
				// Center with a reference boat moves away from it: with two candidates it takes
				// the other one, and with more it takes the neighbour with the smaller absolute
				// angle, choosing left on a tie.
				if (candidates.Count == 2)
				{
					selectedIndex++;
					if (selectedIndex >= candidates.Count)
					{
						selectedIndex = 0;
					}
				}
				if (candidates.Count > 2)
				{
					int leftIndex = selectedIndex - 1;
					int rightIndex = selectedIndex + 1;
					if (leftIndex < 0)
					{
						leftIndex = candidates.Count - 1;
					}
					if (rightIndex >= candidates.Count)
					{
						rightIndex = 0;
					}
					if (Mathf.Abs(candidates[leftIndex].angle) > Mathf.Abs(candidates[rightIndex].angle))
					{
						selectedIndex = rightIndex;
					}
					else
					{
						selectedIndex = leftIndex;
					}
				}
			}
		}
		return candidates[selectedIndex].target;
	}

	private Boat m_currentTarget;

	private PlayerBoat m_pb;

	private SailCameraController m_sailCamera;

	private bool m_stickyTargets;

	/// <summary>
	/// This angle limit applies from distance 5 onward.
	/// </summary>
	private float m_targetSearchingAngle = 30f;

	/// <summary>
	/// This angle limit applies at distance 0.
	/// </summary>
	private float m_targetSearchingAngleMax = 80f;

	private float m_distanceWeight = 1f;

	private float m_behindPlayerDistanceWeight = 75f;

	private float m_angleWeight = 1f;

	public delegate void TargetEventHandler(Boat target);

	/// <summary>
	/// One candidate boat; angle holds signed degrees and is the only field used to sort.
	/// </summary>
	private struct TargetCandidate
	{
		public float angle;

		public Vector3 direction;

		public Boat target;

		public string name;
	}
}
