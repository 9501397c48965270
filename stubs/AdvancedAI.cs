// Stand-in for the Advanced AI asset: a passive deer's health, which the host's shot lowers.
using UnityEngine;

public class AdvancedAiNpcPassive : MonoBehaviour
{
	// A struct, so that a copied deer gets its own health.
	public GeneralParameters generalParameters = new GeneralParameters { botHealth = 100 };
}

public struct GeneralParameters
{
	public float botHealth;
}
