/*
 * Keeps named pools of reusable GameObjects built from this object's child hierarchy. Init must
 * run before Pop or Return; GameController calls it in Awake. Pop hands out the first node not
 * marked active, cloning the pool's template when none is free. Return clears the mark and
 * deactivates the object.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

public class MonoPull : MonoBehaviour {

    public static MonoPull Instance;

    class PullNode {
        public GameObject obj;
        public bool active;
    }

    /// <summary>
    /// Keyed by pool child name, each node's active flag records whether it is currently handed
    /// out.
    /// </summary>
    private Dictionary<string, List<PullNode>> pools;
    private Dictionary<string, GameObject> templates;
    public void Init() {
        Instance = this;

        pools = new Dictionary<string, List<PullNode>>();
        templates = new Dictionary<string, GameObject>();

        // In each child, the first grandchild is the template and is never pooled, while the
        // remaining grandchildren become free nodes. Duplicate child names make Add throw.
        for (int i = 0; i < transform.childCount; i++) {
            var child = transform.GetChild(i);

            pools.Add(child.name, new List<PullNode>());
            templates.Add(child.name, child.GetChild(0).gameObject);
            for (int j = 1; j < child.childCount; j++) {
                pools[child.name].Add(new PullNode { obj = child.GetChild(j).gameObject });
            }
        }
    }

    public GameObject Pop(string key) {

        var node = pools[key].Find(x => !x.active);

        // For example, if a pool holds three nodes and all are active, the fourth Pop grows it to
        // four.
        if (node == null)
            node = Extend(key);

        node.active = true;
        if (node.obj.GetComponent<CarAI>()) {
            node.obj.GetComponent<CarAI>().enabled = true;
        }

        return node.obj;
    }

    public void Return(GameObject obj, string key) {
        var node = pools[key].Find(x => x.obj == obj);
        node.active = false;
        node.obj.SetActive(false);
    }

    public void Return(GameObject obj) {
        // This scans every pool for obj, and First throws if obj belongs to none.
        String key = pools.Where(
             x => x.Value.Find(
                     y => y.obj == obj) != null
            ).First().Key;

        Return(obj, key);
    }

    private PullNode Extend(string key) {
        var instanced = Instantiate(templates[key]);
        // The clone is placed beside the template under the same pool object.
        instanced.transform.SetParent(templates[key].transform.parent);

        var node = new PullNode {
            obj = instanced
        };
        pools[key].Add(node);
        return node;
    }
}
