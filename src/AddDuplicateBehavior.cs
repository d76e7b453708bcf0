/*
 * Defines four integer-valued options, Skip through Collect, numbered zero to three.
 */
namespace UnityEngine.ProBuilder.KdTree;

public enum AddDuplicateBehavior
{
    Skip = 0,
    Error = 1,
    Update = 2,
    Collect = 3
}
