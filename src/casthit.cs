/*
 * Plain value type grouping one hit's integer index, float distance and name string.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


internal struct casthit {
    public int index;
    public float distance;
    public String name;
}
