/*
 * Web API startup that passes WebApiStartup its own type and the delegating handlers chosen by the
 * Autofac module.
 */
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Implementation;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services
{
	public class HpCallbackOperationWebApiStartup : WebApiStartup
	{
		public HpCallbackOperationWebApiStartup(List<DelegatingHandler> handlers)
			: base(typeof(HpCallbackOperationWebApiStartup), handlers)
		{
		}
	}
}
