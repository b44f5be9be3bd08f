/*
 * Context-menu tool that thins the trees on this terrain by rebuilding its tree-instance array.
 */
using System.Collections.Generic;
using UnityEngine;

public class TerrainChange : MonoBehaviour
{
     
    public GameObject objToDestoy;

	[ContextMenu("RemoveTree")]
    public void RemoveTree ()
    {

        TerrainCollider terrainCollider = GetComponent<TerrainCollider>();
        TerrainData terrainData = terrainCollider.terrainData;
        List<TreeInstance> keptTrees = new List<TreeInstance>();
        Debug.Log(terrainData.treeInstanceCount.ToString());
        // Walks from the last index down to 1 and keeps indices not divisible by 3: with 7 trees
        // it keeps 5, 4, 2, 1 in that order.
        for (int i = terrainData.treeInstanceCount-1; i > 0; i--)
        {
            if (i % 3 == 0)
            {
            }
                else
            keptTrees.Add(terrainData.GetTreeInstance(i));
        }
        // Assigning the array replaces every tree on the terrain at once.
        terrainData.treeInstances = keptTrees.ToArray();
	}

}
