/*
 * Groups several Mission entries, set in the Inspector, under one text description.
 */
using UnityEngine;

public class MultiMission : MonoBehaviour
{
   public string description;
   public Mission[] multiMission;
}
