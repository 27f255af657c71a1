/*
 * Serializable plain data record holding two integers and a float amount, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class tk2dFontKerning
{
	public int c0, c1;
	public float amount;
}
