/*
 * Shape of the JSON record stored per device in the data service.
 */
namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation
{

    public class RuntimeData
    {

        public string PermissionsAsJson { get; set; }
        public bool PermissionsHaveChanged { get; set; }
  
    }


}
