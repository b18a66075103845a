using UnityEngine;
using System.Collections.Generic;

namespace UB
{
	/// <summary>
	/// A base class for camera rendering effects.
	/// </summary>
	public class EffectBase : MonoBehaviour
	{
		/// <summary>
		/// Shared static flag across all effects and cameras.
		/// </summary>
		public static bool InsideRendering { get { return _insiderendering; } set { _insiderendering = value; } }


		// 全てのエフェクトを適用せずレンダリングした結果をキャッシュしておく。
		// Sceneカメラは度々レンダリングされキャッシュは不要と思われるため、非Sceneカメラでのみ使用される
		public static Dictionary<string, RenderTexture> AlreadyRendered = new Dictionary<string, RenderTexture>(); 




		// OnPreRender()内でインターフェース描画が行われたことを検出する場合にtrueにすること
		private static bool _insiderendering = false;
	}
}
