/*
 * Enumerates common Unity shader texture property names, ending with an Other value.
 */
using UnityEngine;

namespace DCM {
    [System.Serializable]
	public enum CommonShaderProperties {
		_MainTex,
		_BumpMap,
		_Cube,
		_DecalTex,
		_Detail,
		_ParallaxMap,
		Other
	}
}
