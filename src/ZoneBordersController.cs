/*
 * Opens a zone by deactivating the border object at that index.
 */
using UnityEngine;

public class ZoneBordersController : MonoBehaviour
{
    public GameObject[] borders;

    public void SetBorderOpen(int id)
    {
        borders[id].SetActive(false);
    }
}
