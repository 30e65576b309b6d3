/*
 * Marks a changer element that refers to a component through a string ComponentID.
 */
using System;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520278A-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBComponentID : IMTBChangerElement
	{
		string ComponentID { get; }
	}
}
