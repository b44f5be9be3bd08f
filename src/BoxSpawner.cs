/*
 * Builds a three-dimensional grid of prefab copies under parentSpawn and controls how many of them
 * are visible. Spawn and SpawnI create the grid and ClearSpawn destroys it, while Set and ClearSet
 * only toggle the objects already held in _listObj. _listObj is the shared state: every spawn path
 * clears it first, and Get can rebuild it from existing children when it is empty. PreSpawn
 * creates the objects and then hides them all, so a later Set(n) can reveal the first n without
 * creating anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class BoxSpawner : MonoBehaviour, ILimitedObject
{
    public GameObject prefab;
    public Transform parentSpawn;
    /// <summary>
    /// Default count used by the parameterless Set().
    /// </summary>
    public int countCurrent;
    public bool useLocalPos = true;
    /// <summary>
    /// When left at -1, Set adopts the current list size as the maximum; -1 passed to Spawn creates
    /// nothing.
    /// </summary>
    public int countMax = -1;

    public Vector3 limits = new Vector3(3, 3, 3);
    public Vector3 boxSpacing = new Vector3(0.5f, 0.3f, 0.5f);

    public List<GameObject> _listObj = new List<GameObject>();


    /// <summary>
    /// One cached wait object is reused at every step of SpawnI instead of allocating a new one
    /// each time.
    /// </summary>
    WaitForSeconds spawnStepWait = new WaitForSeconds(0.1f);

    #region ILimitedObject implementation

    /// <summary>
    /// Explicit interface implementation, so listObj is reachable only through an ILimitedObject
    /// reference, such as ObjectLimiter's.
    /// </summary>
    List<GameObject> ILimitedObject.listObj
    {
        get
        {
            return _listObj;
        }
        set
        {
            _listObj = value;
        }
    }

    public void PreSpawn()
    {
        Spawn(countMax);
        ClearSet();
    }

    public void PreSpawn(int _count)
    {
        Spawn(_count);
        ClearSet();
    }

    public void Spawn()
    {
        Spawn(countMax);
    }

    /// <summary>
    /// Creates objects only while _count is not -1, and at most _count of them. Fill order is x
    /// outer, z innermost: with limits 3x3x3 and _count 4, names end [0:0:0], [0:0:1], [0:0:2],
    /// [0:1:0].
    /// </summary>
    public void Spawn(int _count)
    {
        // Old objects are removed first, so repeated calls replace the grid instead of adding to
        // it.
        ClearSpawn();
        int spawnedCount = 0;
        GameObject newGo;
        for (int x = 0; x < limits.x; x++)
        {
            for (int y = 0; y < limits.y; y++)
            {
                for (int z = 0; z < limits.z; z++)
                {
                    if (_count != -1)
                    {
                        if (spawnedCount < _count)
                        {
                            spawnedCount++;
                            //Instantiate
                            newGo = Instantiate(prefab);
                            newGo.transform.parent = parentSpawn;
                            newGo.name = string.Format("{0}[{1}:{2}:{3}]", prefab.name, x, y, z);
                            if (useLocalPos)
                            {
                                newGo.transform.localPosition = GetSpawnPoint(Vector3.zero, x, y, z);
                            }
                            else
                            {
                                // World mode offsets from the parent's world position along world
                                // axes, so the grid does not follow the parent's rotation.
                                newGo.transform.position = GetSpawnPoint(parentSpawn.position, x, y, z);
                            }
                            // Every box takes the parent's world rotation, whichever positioning
                            // mode is used.
                            newGo.transform.rotation = parentSpawn.rotation;
                            _listObj.Add(newGo);
                        }
                    }
                }
            }
        }
    }

    public void ClearSpawn()
    {
        // An empty list may simply be out of sync with the scene, for example after editor-time
        // spawning, so matching children are collected before deleting.
        if (_listObj.Count == 0) Get();

        if (_listObj.Count > 0)
        {
            for (int i = 0; i < _listObj.Count; i++)
            {
                // Destroy cannot be used in edit mode, so DestroyImmediate handles editor-time
                // calls.
                if (Application.isPlaying)
                {
                    Destroy(_listObj[i]);
                }
                else
                {
                    DestroyImmediate(_listObj[i]);
                }
            }
        }
        _listObj = new List<GameObject>();
    }

    public void Set()
    {
        Set(countCurrent);
    }

    public void Set(int _count)
    {
        // This assignment persists, so the first Set with countMax at -1 fixes the maximum at the
        // number of spawned objects.
        if (countMax == -1) countMax = _listObj.Count;
        if (_count == -1) _count = countMax;
        for (int i = 0; i < _listObj.Count; i++)
        {
            // Activates the first _count entries and deactivates the rest: with 27 objects and
            // Set(5), indices 0 to 4 are shown.
            _listObj[i].SetActive(i < _count);
        }
    }

    public void ClearSet()
    {
        for (int i = 0; i < _listObj.Count; i++)
        {
            _listObj[i].SetActive(false);
        }
    }
    #endregion

    private Vector3 GetSpawnPoint(Vector3 startPoint, int x, int y, int z)
    {
        // Each axis index is multiplied by its spacing: with the default spacing, x=2, y=1, z=0
        // gives start + (1.0, 0.3, 0).
        return new Vector3(startPoint.x + x * boxSpacing.x, startPoint.y + y * boxSpacing.y, startPoint.z + z * boxSpacing.z);
    }

    public void Get()
    {
        // Without the includeInactive argument, Unity returns only active objects, and the result
        // includes this object's own Transform.
        Transform[] childTransforms = GetComponentsInChildren<Transform>();
        // The list is reset only when at least one child exists; otherwise matches are appended to
        // the current list.
        if (childTransforms.Length > 1)
        {
            _listObj = new List<GameObject>();
        }
        for (int i = 0; i < childTransforms.Length; i++)
        {
            // A substring match, so any child whose name contains the prefab name is collected,
            // including this object if its own name matches.
            if (childTransforms[i].name.Contains(prefab.name))
            {
                _listObj.Add(childTransforms[i].gameObject);
            }
        }
    }

    public void SpawnIC()
    {
        StartCoroutine(SpawnI());
    }

    /// <summary>
    /// Creates one box every 0.1 seconds and always fills the whole grid using local positions,
    /// ignoring countMax and useLocalPos.
    /// </summary>
    IEnumerator SpawnI()
    {
        ClearSpawn();

        GameObject newGo;
        for (int x = 0; x < limits.x; x++)
        {
            for (int y = 0; y < limits.y; y++)
            {
                for (int z = 0; z < limits.z; z++)
                {
                    //Instantiate
                    newGo = Instantiate(prefab);
                    newGo.transform.parent = parentSpawn;
                    newGo.name = string.Format("{0}[{1}:{2}:{3}]", prefab.name, x, y, z);
                    newGo.transform.localPosition = GetSpawnPoint(Vector3.zero, x, y, z);
                    newGo.transform.rotation = parentSpawn.rotation;
                    _listObj.Add(newGo);
                    yield return spawnStepWait;
                }
            }
        }
    }
}
