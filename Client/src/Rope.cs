/*
 * A rope between two endpoints whose positions are predicted for any given frame. Each end gets a
 * goal velocity toward the other end, scaled by pull strength and shared out by mass. It carries
 * start, end and optional destroyed frames, which RopeVisual uses for its lifetime.
 */
using UnityEngine;

public class Rope
{
    public struct EndPoint
    {
        public GameObject Object;
        public PredictPositionDelegate PredictPosition;
        public float Mass;
    }

    /// <summary>
    /// Returns where the given object will be at the given frame.
    /// </summary>
    public delegate Vector3 PredictPositionDelegate(GameObject obj, Frame frame);

    public EndPoint Source;
    public EndPoint Target;
    public float PullStrength;
    public Frame StartFrame;
    public Frame EndFrame;
    public Frame? DestroyedFrame;

    private const float ROPE_MIN_DISTANCE = 1.0f;

    private const float ROPE_PULLSTRENGTH_SCALE = 0.03f;

    public Vector3? SourceGoalVelocity(Frame frame)
    {
        Vector3 sourcePos = Source.PredictPosition(Source.Object, frame);
        Vector3 targetPos = Target.PredictPosition(Target.Object, frame);
        Vector3 offset = targetPos - sourcePos;
        // The squared length is compared with 1, so ends within 1 unit of each other get no pull
        // and null is returned.
        if (offset.sqrMagnitude < ROPE_MIN_DISTANCE)
        {
            return null;
        }
        else
        {
            // The source's share is the target's fraction of the total mass. For example, masses 1
            // and 3 give the source 0.75 and the target 0.25. With pull strength 10, the source's
            // goal speed is 0.03 * 10 * 0.75 = 0.225.
            float scale = Target.Mass / (Source.Mass + Target.Mass);
            return ROPE_PULLSTRENGTH_SCALE * this.PullStrength * offset.normalized * scale;
        }
    }

    /// <summary>
    /// Mirrors SourceGoalVelocity, pointing from target to source and using the source's mass
    /// share.
    /// </summary>
    public Vector3? TargetGoalVelocity(Frame frame)
    {
        Vector3 targetPos = Target.PredictPosition(Target.Object, frame);
        Vector3 sourcePos = Source.PredictPosition(Source.Object, frame);
        Vector3 offset = sourcePos - targetPos;
        if (offset.sqrMagnitude < ROPE_MIN_DISTANCE)
        {
            return null;
        }
        else
        {
            float scale = Source.Mass / (Source.Mass + Target.Mass);
            return ROPE_PULLSTRENGTH_SCALE * this.PullStrength * offset.normalized * scale;
        }
    }
}
