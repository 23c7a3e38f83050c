/*
 * Declares the motion object kinds and the quality levels, both as enums without explicit values.
 */
using UnityEngine;

namespace AmplifyMotion
{
	public enum ObjectType
	{
		None,
		Solid,
		Skinned,
		Cloth,
		Particle		
	};

	public enum Quality
	{
		Mobile,
		Standard,
		Standard_SM3,
		SoftEdge_SM3
	};
}
