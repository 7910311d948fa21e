/*
 * Switches the mode button icon and the AI prefab of the first two database AI entries between
 * Limbo (supercar) and ECU (pickup). It also sets static min and max car indices, which other code
 * reads through SetMinIndex and SetMaxIndex. Awake applies the default mode, Limbo, as the first
 * enum value. Until then the statics hold 3 and 6, the ECU values.
 */
using System;
using RacingGameKit.UI;
using UnityEngine;
using UnityEngine.UI;

public class CarModeSetting : MonoBehaviour
{
    public enum CarMode
    {
        Limbo,
        ECU
    }

    public Image imageButtonMode;
    public Sprite[] iconCar;
	public GameObject[] pickupAI;
	public GameObject[] supercarAI;
    RGKUI_AiData[] aiMain;
    int minIndexPickup = 3;
    int maxIndexPickup = 6;
    int maxIndexSuperCar = 2;
    /// <summary>
    /// minIndexSupercar is not assigned here, so it stays 0 and Limbo yields the index range 0 to
    /// 2.
    /// </summary>
    int minIndexSupercar;

	public static int minIndex = 3;
	public static int maxIndex = 6;
	CarMode carMode;

    private void Awake()
    {
        // Only AiData entries 0 and 1 are read, so the database needs at least two.
        aiMain = new RGKUI_AiData[2];
        aiMain[0] = GetComponent<RGKUI_Database>().AiData[0];
        aiMain[1] = GetComponent<RGKUI_Database>().AiData[1];
        SelectedMode(carMode);
    }

    public void ToggleMode()
    {
        carMode = carMode == CarMode.Limbo ? CarMode.ECU : CarMode.Limbo;
        SelectedMode(carMode);
    }

    public void SelectedMode(CarMode mode)
    {
        // Before Awake fills aiMain, calls return here without touching the icon or the indices.
        if(aiMain == null)
        {
            return;
        }

        switch (mode)
        {
            case CarMode.Limbo:
                // Limbo uses icon 1 and ECU icon 0, so iconCar needs two sprites. Both AI slots
                // get element 0 of the chosen prefab array.
                imageButtonMode.sprite = iconCar[1];
                aiMain[0].AiPrefab = supercarAI[0];
                aiMain[1].AiPrefab = supercarAI[0];
                break;
            case CarMode.ECU:
                imageButtonMode.sprite = iconCar[0];
                aiMain[0].AiPrefab = pickupAI[0];
                aiMain[1].AiPrefab = pickupAI[0];
                break;
            default:
                break;
        }
        SelectMinIndexCar(mode);
        SelectMaxIndexCar(mode);

    }

    public void SelectMinIndexCar(CarMode mode)
    {
        switch (mode)
        {
            case CarMode.Limbo:
                minIndex = minIndexSupercar;
                break;
            case CarMode.ECU:
                minIndex = minIndexPickup;
                break;
            default:
                // An undefined mode throws here, before SelectMaxIndexCar runs. That method would
                // otherwise leave maxIndex unchanged.
                throw new ArgumentOutOfRangeException("mode", mode, null);
        }
    }

	public static int SetMinIndex()
	{
		return minIndex;
	}

    public void SelectMaxIndexCar(CarMode mode)
    {
        switch (mode)
        {
            case CarMode.Limbo:
                maxIndex = maxIndexSuperCar;
                break;
            case CarMode.ECU:
                maxIndex = maxIndexPickup;
                break;
        }
    }

	public static int SetMaxIndex()
	{
		return maxIndex;
	}
}
