/*
 * Targets Character.RPC_Damage for patching but defines no patch methods.
 */
using HarmonyLib;

namespace Herbalist.Patches
{
	[HarmonyPatch(typeof(Character), nameof(Character.RPC_Damage))]
	public class CharacterPatch
	{
	}
}
