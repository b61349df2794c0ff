/*
 * Message that Manager.emitV3 builds for Response.guards: a filter string matched by substring,
 * and an untyped payload that holds a Vector3 there.
 */
using UnityEngine;

public class EmitClass
{
    public string filter { get; set; }

    public object objeto { get; set; }

}
