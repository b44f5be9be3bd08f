/*
 * Lets a scene hold an ILimitedObject through an ordinary MonoBehaviour field, because Unity
 * cannot serialize interface-typed fields. Every interface member is forwarded unchanged to
 * limitedScript.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectLimiter : MonoBehaviour, ILimitedObject
{
    public MonoBehaviour limitedScript;

    ILimitedObject _limitedObject;

    public ILimitedObject limitedObject
    {
        get
        {
            if (_limitedObject == null)
            {
                // The cast happens on first access and is cached; a script that does not implement
                // ILimitedObject throws InvalidCastException here.
                _limitedObject = (ILimitedObject)limitedScript;
            }
            return _limitedObject;
        }
    }

    public List<GameObject> listObj
    {
        get
        {
            return limitedObject.listObj;
        }
        set
        {
            limitedObject.listObj = value;
        }
    }

    public void Set()
    {
        limitedObject.Set();
    }

    public void Set(int _count)
    {
        limitedObject.Set(_count);
    }

    public void ClearSet()
    {
        limitedObject.ClearSet();
    }

    public void Spawn()
    {
        limitedObject.Spawn();
    }

    public void Spawn(int _count)
    {
        limitedObject.Spawn(_count);
    }

    public void ClearSpawn()
    {
        limitedObject.ClearSpawn();
    }
}
/// <summary>
/// Contract shared by spawners: Spawn creates the objects, Set activates a count of them, and the
/// Clear methods undo each step.
/// </summary>
public interface ILimitedObject
{
    List<GameObject> listObj{get; set;}

    void Set();
    void Set(int _count);
    void ClearSet();

    void Spawn();
    void Spawn(int _count);
    void ClearSpawn();
}
