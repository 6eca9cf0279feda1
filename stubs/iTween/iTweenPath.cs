// Stand-in for iTween's path component, not iTween itself: a named list of points that
// iTween.MoveTo can follow, found by name while its object is enabled.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
    public string pathName;
    public Vector3[] nodes;

    void OnEnable()
    {
        paths[pathName] = this;
    }

    void OnDisable()
    {
        paths.Remove(pathName);
    }

    /// <summary>A copy of the named path's points, or null.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        return paths.TryGetValue(requestedName, out iTweenPath found) ? (Vector3[])found.nodes.Clone() : null;
    }
}
