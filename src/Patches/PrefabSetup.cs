/*
 * Loads the mod's asset bundle from a resource embedded in the assembly and pulls each herb,
 * pickable, bottle, tonic, elixir and mortar-and-pestle prefab into public static fields. Init
 * must run before anything reads these fields or the bundle, since they stay null until then.
 * Plant, pickable and mortar-and-pestle prefabs are passed to ShaderReplacer.Replace right after
 * loading; bottles, containers, tonics and elixirs are not.
 */
using Herbalist.Functions;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Herbalist.Patches
{
	public static class PrefabSetup
	{
		/// <summary>
		/// Kept after Init so later code can load further assets from the same bundle, as
		/// RegisterEffectsToZNetScene does.
		/// </summary>
		public static AssetBundle _herbalistBundle;
		public static GameObject _berserkerElixir;
		public static GameObject _boswellia;
		public static GameObject _chamomile;
		public static GameObject _chicory;
		public static GameObject _daisy;
		public static GameObject _defenderElixir;
		public static GameObject _echinacea;
		public static GameObject _emptyBottle;
		public static GameObject _emptyContainer;
		public static GameObject _emptyElixirBottle;
		public static GameObject _emptyLargeBottle;
		public static GameObject _ghostElixir;
		public static GameObject _heavyLifterElixir;
		public static GameObject _jumpElixir;
		public static GameObject _largeEitrTonic;
		public static GameObject _largeHealthTonic;
		public static GameObject _largeStaminaTonic;
		public static GameObject _lavender;
		public static GameObject _learningElixir;
		public static GameObject _mediumEitrTonic;
		public static GameObject _mediumHealthTonic;
		public static GameObject _mediumStaminaTonic;
		public static GameObject _minorEitrTonic;
		public static GameObject _minorHealthTonic;
		public static GameObject _minorStaminaTonic;
		public static GameObject _mortarAndPestle;
		public static GameObject _pickableBoswellia;
		public static GameObject _pickableChamomile;
		public static GameObject _pickableChicory;
		public static GameObject _pickableDaisy;
		public static GameObject _pickableEchinacea;
		public static GameObject _pickableLavender;
		public static GameObject _runnerElixir;
		public static GameObject _slowFallElixir;

		public static void Init()
		{
			// A failure to find the resource throws out of Init before any field is set, leaving
			// every prefab field null.
			_herbalistBundle = GetAssetBundleFromResources("herbalistbundle");
			// LoadAsset returns null for a name missing from the bundle. The elixir names here
			// spell "Elixer", the suffix the crafting patch checks item names for.
			_berserkerElixir = _herbalistBundle.LoadAsset<GameObject>("BH_BeserkerElixer");

			_boswellia = _herbalistBundle.LoadAsset<GameObject>("BH_Boswellia");
			ShaderReplacer.Replace(_boswellia);

			_chamomile = _herbalistBundle.LoadAsset<GameObject>("BH_Chamomile");
			ShaderReplacer.Replace(_chamomile);

			_chicory = _herbalistBundle.LoadAsset<GameObject>("BH_Chicory");
			ShaderReplacer.Replace(_chicory);

			_daisy = _herbalistBundle.LoadAsset<GameObject>("BH_Daisy");
			ShaderReplacer.Replace(_daisy);

			// Elixir and bottle prefabs are stored as loaded, without a shader replacement call.
			_defenderElixir = _herbalistBundle.LoadAsset<GameObject>("BH_DefenderElixer");

			_echinacea = _herbalistBundle.LoadAsset<GameObject>("BH_Echinacea");
			ShaderReplacer.Replace(_echinacea);

			_emptyBottle = _herbalistBundle.LoadAsset<GameObject>("BH_EmptyBottle");
			_emptyContainer = _herbalistBundle.LoadAsset<GameObject>("BH_EmptyContainer");
			_emptyElixirBottle = _herbalistBundle.LoadAsset<GameObject>("BH_EmptyElixerBottle");
			_emptyLargeBottle = _herbalistBundle.LoadAsset<GameObject>("BH_EmptyLargeBottle");
			_ghostElixir = _herbalistBundle.LoadAsset<GameObject>("BH_GhostElixer");
			_heavyLifterElixir = _herbalistBundle.LoadAsset<GameObject>("BH_HeavyLifterElixer");
			_jumpElixir = _herbalistBundle.LoadAsset<GameObject>("BH_JumpElixer");
			_largeEitrTonic = _herbalistBundle.LoadAsset<GameObject>("BH_LargeEitrTonic");
			_largeHealthTonic = _herbalistBundle.LoadAsset<GameObject>("BH_LargeHealthTonic");
			_largeStaminaTonic = _herbalistBundle.LoadAsset<GameObject>("BH_LargeStaminaTonic");

			_lavender = _herbalistBundle.LoadAsset<GameObject>("BH_Lavender");
			ShaderReplacer.Replace(_lavender);

			_learningElixir = _herbalistBundle.LoadAsset<GameObject>("BH_LearningElixer");
			_mediumEitrTonic = _herbalistBundle.LoadAsset<GameObject>("BH_MediumEitrTonic");
			_mediumHealthTonic = _herbalistBundle.LoadAsset<GameObject>("BH_MediumHealthTonic");
			_mediumStaminaTonic = _herbalistBundle.LoadAsset<GameObject>("BH_MediumStaminaTonic");
			_minorEitrTonic = _herbalistBundle.LoadAsset<GameObject>("BH_MinorEitrTonic");
			_minorHealthTonic = _herbalistBundle.LoadAsset<GameObject>("BH_MinorHealthTonic");
			_minorStaminaTonic = _herbalistBundle.LoadAsset<GameObject>("BH_MinorStaminaTonic");

			// The mortar and pestle is the only non-plant prefab that gets a shader replacement.
			_mortarAndPestle = _herbalistBundle.LoadAsset<GameObject>("BH_MortarAndPestle");
			ShaderReplacer.Replace(_mortarAndPestle);

			// Each pickable herb is a separate prefab from its item form, so it is loaded and
			// replaced on its own.
			_pickableBoswellia = _herbalistBundle.LoadAsset<GameObject>("BH_Pickable_Boswellia");
			ShaderReplacer.Replace(_pickableBoswellia);

			_pickableChamomile = _herbalistBundle.LoadAsset<GameObject>("BH_Pickable_Chamomile");
			ShaderReplacer.Replace(_pickableChamomile);

			_pickableChicory = _herbalistBundle.LoadAsset<GameObject>("BH_Pickable_Chicory");
			ShaderReplacer.Replace(_pickableChicory);

			_pickableDaisy = _herbalistBundle.LoadAsset<GameObject>("BH_Pickable_Daisy");
			ShaderReplacer.Replace(_pickableDaisy);

			_pickableEchinacea = _herbalistBundle.LoadAsset<GameObject>("BH_Pickable_Echinacea");
			ShaderReplacer.Replace(_pickableEchinacea);

			_pickableLavender = _herbalistBundle.LoadAsset<GameObject>("BH_Pickable_Lavender");
			ShaderReplacer.Replace(_pickableLavender);

			_runnerElixir = _herbalistBundle.LoadAsset<GameObject>("BH_RunnerElixer");
			_slowFallElixir = _herbalistBundle.LoadAsset<GameObject>("BH_SlowFallElixer");
		}

		/// <summary>
		/// Takes a suffix rather than a full name because manifest resource names carry the
		/// assembly's namespace and folder path in front of the file name.
		/// </summary>
		private static AssetBundle GetAssetBundleFromResources(string filename)
		{
			var execAssembly = Assembly.GetExecutingAssembly();
			// Single needs exactly one match; no match, or two or more, throws
			// InvalidOperationException.
			var resourceName = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith(filename));

			using var stream = execAssembly.GetManifestResourceStream(resourceName);
			// The using declaration disposes the resource stream when this method returns.
			return AssetBundle.LoadFromStream(stream);
		}
	}
}
