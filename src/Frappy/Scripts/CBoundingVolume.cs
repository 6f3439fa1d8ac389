/*
 * Plain data holder for vertex positions, matching UVs and extended vertices, each list presized
 * to four.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBoundingVolume
{
    public List<Vector3> vertices = new List<Vector3>(4);
    public List<Vector2> uvs = new List<Vector2>(4);
    //extended
    public List<Vector3> exvertices = new List<Vector3>(4);
}
