/*
 * Forwards special-folder path lookups to Environment.GetFolderPath through the
 * IEnvironmentOperations interface.
 */
using System;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class EnvironmentOperations : IEnvironmentOperations
	{
		public string GetFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}
	}
}
