/*
 * Installs and removes a solution on HP devices through four operations: a prerequisite check,
 * install, uninstall and an install check. Each call first turns a raw string dictionary into
 * setup details through an injected factory and stores them in a shared field. It then hands
 * validation to the settings validator and device registration to a registrant built from those
 * details. Install and Uninstall run a chain of register or unregister steps that stops at the
 * first false result, then translate known error texts into resource messages. Every operation
 * ends by recording a success counter, plus elapsed milliseconds only when its Error is blank.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    /// <summary>
    /// Each public operation catches exceptions from its main body and reports them through the
    /// Error of its out result instead of rethrowing.
    /// </summary>
    public class HpDeviceSetupHandler : IHpDeviceSetupHandler

    {
        /// <summary>
        /// Checks device settings, firmware and install state; its LastError and Exception, read
        /// after its calls, are the main source of the messages put into results.
        /// </summary>
        private readonly IHpSettingsValidator _hpSettingsValidator;
        private readonly ILogProvider _logger;
        /// <summary>
        /// Replaced at the start of every public call by the details factory. One instance
        /// therefore must not serve two devices at the same time. The catch blocks read DeviceId
        /// from it, so a call whose factory throws logs the previous device or none.
        /// </summary>
        private IHpDeviceSetupDetails _hpDeviceSetupDetails;
        /// <summary>
        /// Turns the caller's string dictionary into typed setup details; it is invoked once at the
        /// top of each public operation, before anything reads the details field.
        /// </summary>
        private readonly Func<IDictionary<string, string>, IHpDeviceSetupDetails> _detailsFactory;
        /// <summary>
        /// Supplies DeploymentServiceAddress, which is used both to find the certificate to install
        /// and to derive the port whose SSL binding is looked up on uninstall.
        /// </summary>
        private readonly IDeploymentEnvironment _deploymentEnvironment;
        /// <summary>
        /// Builds a registrant for the current details; Install and Uninstall each create a new one
        /// per call, after the firmware check, even when that check failed.
        /// </summary>
        private readonly Func<IHpDeviceSetupDetails, IOxpdServiceRegistrant> _oxpdServiceRegistrantFactory;
        /// <summary>
        /// Its FqdnHasChanged flag makes Install fail before any device registration takes place.
        /// </summary>
        private readonly ILocalEnvironmentAgent _localEnvironmentAgent;
        /// <summary>
        /// Receives one success counter per call (1 or 0), tagged "HP", and a timing histogram only
        /// for calls that end with a blank Error.
        /// </summary>
        private readonly IMetrics _metrics;

        public Vendor Vendor { get; } = Vendor.Hp;

        /// <summary>
        /// Stores each dependency as given, without null checks.
        /// </summary>
        public HpDeviceSetupHandler(ILogProvider logger, IHpSettingsValidator hpSettingValidator,
            Func<IHpDeviceSetupDetails, IOxpdServiceRegistrant> oxpdServiceRegistrantFactory,
            Func<IDictionary<string, string>, IHpDeviceSetupDetails> detailsFactory,
            IDeploymentEnvironment deploymentEnvironment, IMetrics metrics, ILocalEnvironmentAgent localEnvironmentAgent
        )
        {
            _hpSettingsValidator = hpSettingValidator;
            _oxpdServiceRegistrantFactory = oxpdServiceRegistrantFactory;
            _detailsFactory = detailsFactory;
            _deploymentEnvironment = deploymentEnvironment;
            _metrics = metrics;
            _logger = logger;
            _localEnvironmentAgent = localEnvironmentAgent;
        }

        /// <summary>
        /// Sets PrerequisitesMet from the validator and copies the validator's LastError into Error
        /// when one is present; the out result is assigned after the try block, so an exception
        /// still yields a result.
        /// </summary>
        public void CheckPrerequisites(IDictionary<string, string> setupDetails,
            out CheckPrerequisitesResult checkPrerequisitesResult)
        {
            var sw = Stopwatch.StartNew();
            var result = new CheckPrerequisitesResult();

            try
            {
                _hpDeviceSetupDetails = _detailsFactory.Invoke(setupDetails);

                _logger.Deployment.Log(Vendor.Hp,
                    $"[{nameof(HpDeviceSetupHandler)}.{nameof(CheckPrerequisites)}] called for device {_hpDeviceSetupDetails.DeviceId} ");
                // When PrerequisitesMet is false but LastError is empty, Error stays empty and the
                // metric below counts the call as a success, because success is judged by Error,
                // not by PrerequisitesMet.
                result.PrerequisitesMet = _hpSettingsValidator.ValidateDeviceSettings(_hpDeviceSetupDetails);
                if (!string.IsNullOrEmpty(_hpSettingsValidator.LastError))
                {
                    _logger.Deployment.LogError(Vendor.Hp,$"[{nameof(HpDeviceSetupHandler)}.{nameof(CheckPrerequisites)}] for device {_hpDeviceSetupDetails.DeviceId} " +
                                                          $"an Error occurred: {result.Error}");
                    result.Error = _hpSettingsValidator.LastError;
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(Vendor.Hp, e,
                    $"Exception caught in [{nameof(HpDeviceSetupHandler)}.{nameof(CheckPrerequisites)}] for device {_hpDeviceSetupDetails?.DeviceId}");
                result.PrerequisitesMet = false;
                // Prefers the validator's LastError to the exception text, so a validator failure
                // keeps its own wording; e.Message is only the fallback.
                result.Error = _hpSettingsValidator != null && !String.IsNullOrEmpty(_hpSettingsValidator.LastError) ? _hpSettingsValidator.LastError : e.Message;
            }

            checkPrerequisitesResult = result;
            sw.Stop();

            // A blank Error counts as success, and only then is the elapsed time recorded, so
            // failed calls add nothing to the timing histogram.
            if (string.IsNullOrWhiteSpace(checkPrerequisitesResult.Error))
            {
                 _metrics.Counter("MpsClientMfpHost", "CheckPrerequisitesSuccess", 1, tags: new[] { "HP" });
                 _metrics.Histogram("MpsClientMfpHost", "CheckPrerequisitesTimeMillis", sw.ElapsedMilliseconds, tags: new[] { "HP" });

            }
            else
            {
                _metrics.Counter("MpsClientMfpHost", "CheckPrerequisitesSuccess", 0, tags: new[] { "HP" });
            }
        }

        /// <summary>
        /// Runs the firmware check, the server name check and certificate install, then registers
        /// accessories, authentication, statistics, the top-level button, authorization and the
        /// callback agent in that order, each step only if all before it succeeded.
        /// </summary>
        public void Install(IDictionary<string, string> setupDetails, out InstallResult installResult)
        {
            _logger.Deployment.Log(Vendor.Hp, $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}]");

            var sw = Stopwatch.StartNew();
            // Error starts as an empty string rather than null, so the failure branch can test it
            // with IsNullOrEmpty and the metrics see a blank value on success.
            var result = new InstallResult
            {
                Error = "",
                IsInstalled = false
            };

            try
            {
                var success = true;
                _hpDeviceSetupDetails = _detailsFactory.Invoke(setupDetails);
                _logger.Deployment.Log(Vendor.Hp,
                    $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] called for device {_hpDeviceSetupDetails.DeviceId} ");

                string firmwareCheckError;
                // CheckDeviceFirmware reads the details field, so it must run after the factory
                // assignment above.
                if (!CheckDeviceFirmware(out firmwareCheckError))
                {
                    _logger.Deployment.LogError(Vendor.Hp,"[Install] "+firmwareCheckError);
                    success = false;
                    result.Error = firmwareCheckError;
                }

                // Runs even after a firmware failure and, when the flag is true, replaces the
                // firmware error with INVALID_SERVER_NAME; if both checks fail, only the server
                // name message remains.
                if (_localEnvironmentAgent.FqdnHasChanged)
                {
                    success = false;
                    result.Error = App_GlobalResources.GlobalResource.INVALID_SERVER_NAME;
                    result.IsInstalled = false;
                    _logger.Deployment.LogError(Vendor.Core, $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] WARNING - Fully qualified domain name has changed.");
                }
                  
                // Created regardless of success, because the failure branch below reads its
                // LastError and Exception.
                var oxpdServiceRegistrant = _oxpdServiceRegistrantFactory.Invoke(_hpDeviceSetupDetails);
                if (success)
                {
                    // Looks up the certificate for the deployment service address; when none is
                    // found, InstallCertificates receives null instead of a thumbprint array.
                    var cert = oxpdServiceRegistrant.GetX509Certificate2ForSite(_deploymentEnvironment.DeploymentServiceAddress);
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] MachineUri " +
                        _deploymentEnvironment.DeploymentServiceAddress);
                    // The certificate step's outcome does not change success; only the
                    // registration steps below can stop the chain.
                    oxpdServiceRegistrant.InstallCertificates(cert != null ? new[] { cert.Thumbprint } : null);
                }
                if (success)
                {
                    // The comparison ignores case, so "On" registers the accessories service,
                    // while "off" or any other value unregisters it.
                    if (_hpDeviceSetupDetails.WorkflowCard.ToLower().Equals("on"))
                    {
                        // The log prints CardReaderSupported, but the branch is chosen by
                        // WorkflowCard alone.
                        _logger.Deployment.Log(Vendor.Hp,
                            $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, registering card reader " +
                            _hpDeviceSetupDetails.CardReaderSupported);
                        success = oxpdServiceRegistrant.RegisterAccessoriesService();
                    }
                    else
                    {
                        _logger.Deployment.Log(Vendor.Hp,
                            $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering card reader " +
                            _hpDeviceSetupDetails.CardReaderSupported);
                        success = oxpdServiceRegistrant.UnregisterAccessoriesService();
                    }
                }

                // Each later step is skipped once success is false, so the first failing
                // registration decides which LastError the registrant holds.
                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, registering Authentication");
                    success = oxpdServiceRegistrant.RegisterAuthentication();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, registering Statistics");
                    success = oxpdServiceRegistrant.RegisterStatistics();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, registering Top Level button");

                    success = oxpdServiceRegistrant.RegisterTopLevelButton();
                }

                if (success)
                {

                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, registering Authorization");
                    success = oxpdServiceRegistrant.RegisterAuthorization();

                }

                if (success)
                {

                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, registering callbackagent");

                    success = oxpdServiceRegistrant.RegisterCallbackAgent();

                }

                // The success path clears any earlier Error and is the only place that sets
                // IsInstalled to true.
                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId}, Success");
                    result.Error = "";
                    result.IsInstalled = true;
                }
                else
                {
                    // The error is picked by priority: the validator's LastError first, then the
                    // registrant's, then any existing Error or the literal "Error".
                    _logger.Deployment.LogError(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails.DeviceId} " +
                        $"an Error occurred: {oxpdServiceRegistrant.LastError}");

                    // If the validator has a LastError but no Exception, result.Error is left as
                    // already set, for example the firmware message from above.
                    if (!string.IsNullOrEmpty(_hpSettingsValidator.LastError))
                    {
                        if (_hpSettingsValidator.Exception != null)
                        {
                            // Uses the exception's message unless it is empty; only the
                            // DiscoveryTree text is mapped, and otherwise the validator's
                            // LastError is reported, not the exception message.
                            var errorMsg = (_hpSettingsValidator.Exception != null &&
                                            string.IsNullOrEmpty(_hpSettingsValidator.Exception.Message))
                                ? _hpSettingsValidator.LastError
                                : _hpSettingsValidator.Exception.Message;

                            result.Error = errorMsg.Contains("Error accessing DiscoveryTree")
                                ? App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND
                                : _hpSettingsValidator.LastError;
                        }
                    }
                    else if (!string.IsNullOrEmpty(oxpdServiceRegistrant.LastError))
                    {
                        // Matches against the exception's message when it has one and falls back
                        // to LastError; the final else still reports LastError even when the match
                        // used the exception text.
                        string errorMsg = (string.IsNullOrEmpty(oxpdServiceRegistrant.Exception.Message)) ? oxpdServiceRegistrant.LastError : oxpdServiceRegistrant.Exception.Message;
                        // Authentication rejections (Basic scheme forbidden or HTTP 401) become
                        // ERROR_BAD_PASSWORD; for example "The remote server returned an error:
                        // (401) Unauthorized." matches the second text.
                        if (errorMsg.Contains(
                                "The HTTP request was forbidden with client authentication scheme 'Basic'") ||
                            errorMsg.Contains("The remote server returned an error: (401) Unauthorized"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_BAD_PASSWORD;
                        }
                        else if (errorMsg.Contains("connected host has failed to respond"))
                        {
                            // A host that fails to respond, a busy UI configuration service, a
                            // failed manufacturer lookup and DiscoveryTree errors all map to
                            // ERROR_DEVICE_NOT_FOUND.
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else if (errorMsg.Contains(
                            "/hp/device/webservices/OXPd/UIConfigurationService is too busy"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else if (errorMsg.Contains(
                            "An error occurred while attempting to retrieve manufacturer information"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else if (errorMsg.Contains("Error accessing DiscoveryTree"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else
                        {
                            result.Error = oxpdServiceRegistrant.LastError;
                        }
                    }
                    else
                    {
                        // Reached when a step returned false with no LastError on either side;
                        // keeps an earlier message such as the firmware or server name error, and
                        // otherwise uses the literal "Error".
                        result.Error = (string.IsNullOrEmpty(result.Error)) ? "Error" : result.Error;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(Vendor.Hp, e,
                    $"Exception caught in [{nameof(HpDeviceSetupHandler)}.{nameof(Install)}] for device {_hpDeviceSetupDetails?.DeviceId}");
                // Any exception replaces whatever Error was built so far with the generic "Error".
                result.Error = "Error";
                result.IsInstalled = false;
            }
            sw.Stop();
            if (string.IsNullOrWhiteSpace(result.Error))
            {
                _metrics.Counter("MpsClientMfpHost", "InstallSuccess", 1, tags: new[] { "HP" });
                _metrics.Histogram("MpsClientMfpHost", "InstallTimeMillis", sw.ElapsedMilliseconds, tags: new[] { "HP" });
            }
            else
            {
                _metrics.Counter("MpsClientMfpHost", "InstallSuccess", 0, tags: new[] { "HP" });
            }

            installResult = result;
        }

        /// <summary>
        /// Uses the same firmware gate as Install but has no server name check, then removes
        /// certificates and unregisters authorization, the top-level button, statistics,
        /// authentication, accessories and the callback agent in that order.
        /// </summary>
        public void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult)
        {
            var sw = Stopwatch.StartNew();
            
            var result = new UninstallResult
            {
                IsUninstalled = false,
                Error = ""
            };

            try
            {
                var success = true;
                _hpDeviceSetupDetails = _detailsFactory.Invoke(setupDetails);
                _logger.Deployment.Log(Vendor.Hp,
                    $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] called for device {_hpDeviceSetupDetails.DeviceId} ");

                string firmwareCheckError;
                // A firmware failure skips every step below, yet the registrant is still created
                // so its errors can be read in the failure branch.
                if (!CheckDeviceFirmware(out firmwareCheckError))
                {
                    _logger.Deployment.LogError(Vendor.Hp, "[Uninstall] " + firmwareCheckError);
                    success = false;
                    result.Error = firmwareCheckError;
                }

                var oxpdServiceRegistrant = _oxpdServiceRegistrantFactory.Invoke(_hpDeviceSetupDetails);

                if (success)
                {
                    // Certificate removal has its own try, so a failure here is logged and skipped
                    // without touching success, and unregistration continues.
                    try
                    {
                        _logger.Deployment.Log(Vendor.Hp, $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] MachineUri " + _deploymentEnvironment.DeploymentServiceAddress);
                        var uri = new Uri(_deploymentEnvironment.DeploymentServiceAddress);
                        var endpoint = new IPEndPoint(IPAddress.Parse("0.0.0.0"), uri.Port);
                        var certBinding = new SslCertBinding.Net.CertificateBindingConfiguration().Query(endpoint);
                        // Only the first binding's thumbprint is passed on; when no binding is
                        // found, UninstallCertificates receives null.
                        var certificateBinding = certBinding?.FirstOrDefault();
                        oxpdServiceRegistrant.UninstallCertificates(certificateBinding != null ? new[] { certificateBinding.Thumbprint } : null);
                    }
                    catch (Exception e)
                    {
                        _logger.Deployment.LogError(Vendor.Hp, e,
                            $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, error uninstalling certificates");
                    }
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering Authorization");
                    success = oxpdServiceRegistrant.UnregisterAuthorization();
                }

                if (success)
                {

                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering Top Level button");
                    success = oxpdServiceRegistrant.UnregisterTopLevelButton();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering Statistics button");
                    success = oxpdServiceRegistrant.UnregisterStatistics();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering Authentication");
                    success = oxpdServiceRegistrant.UnregisterAuthentication();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering Accessories");
                    // Accessories are unregistered here without regard to WorkflowCard, unlike
                    // Install, which chooses between registering and unregistering them.
                    success = oxpdServiceRegistrant.UnregisterAccessoriesService();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, unregistering CallbackAgent");
                    success = oxpdServiceRegistrant.UnregisterCallbackAgent();
                }

                if (success)
                {
                    _logger.Deployment.Log(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId}, Success");
                    result.Error = "";
                    result.IsUninstalled = true;
                }
                else
                {
                    // The error selection below follows the same priority and text mapping as
                    // Install.
                    _logger.Deployment.LogError(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails.DeviceId} " +
                        $"an Error occurred: {result.Error}");
                    if (!string.IsNullOrEmpty(_hpSettingsValidator.LastError))
                    {
                        if (_hpSettingsValidator.Exception != null)
                        {
                            var errorMsg = (_hpSettingsValidator.Exception != null &&
                                            string.IsNullOrEmpty(_hpSettingsValidator.Exception.Message))
                                ? _hpSettingsValidator.LastError
                                : _hpSettingsValidator.Exception.Message;

                            result.Error = errorMsg.Contains("Error accessing DiscoveryTree")
                                ? App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND
                                : _hpSettingsValidator.LastError;
                        }
                    }
                    else if (!string.IsNullOrEmpty(oxpdServiceRegistrant.LastError))
                    {
                        var errorMsg = (string.IsNullOrEmpty(oxpdServiceRegistrant.Exception.Message)) ? oxpdServiceRegistrant.LastError : oxpdServiceRegistrant.Exception.Message;
                        if (errorMsg.Contains("The HTTP request was forbidden with client authentication scheme 'Basic'") ||
                            errorMsg.Contains("The remote server returned an error: (401) Unauthorized"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_BAD_PASSWORD;
                        }
                        else if (errorMsg.Contains("connected host has failed to respond"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else if (errorMsg.Contains(
                                     "/hp/device/webservices/OXPd/UIConfigurationService is too busy"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else if (errorMsg.Contains(
                                     "An error occurred while attempting to retrieve manufacturer information"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else if (errorMsg.Contains("Error accessing DiscoveryTree"))
                        {
                            result.Error = App_GlobalResources.GlobalResource.ERROR_DEVICE_NOT_FOUND;
                        }
                        else
                        {
                            result.Error = oxpdServiceRegistrant.LastError;
                        }
                    }
                    else
                    {
                        // Here result.Error can only hold the firmware message or be empty, since
                        // Uninstall has no server name check.
                        result.Error = (string.IsNullOrEmpty(result.Error)) ? "Error" : result.Error;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(Vendor.Hp, e,
                    $"Exception caught in [{nameof(HpDeviceSetupHandler)}.{nameof(Uninstall)}] for device {_hpDeviceSetupDetails?.DeviceId}");
                result.Error = "Error";
                result.IsUninstalled = false;
            }
            sw.Stop();
            if (string.IsNullOrWhiteSpace(result.Error))
            {
                _metrics.Counter("MpsClientMfpHost", "UninstallSuccess", 1, tags: new[] { "HP" });
                _metrics.Histogram("MpsClientMfpHost", "UninstallTimeMillis", sw.ElapsedMilliseconds, tags: new[] { "HP" });
            }
            else
            {
                _metrics.Counter("MpsClientMfpHost", "UninstallSuccess", 0, tags: new[] { "HP" });
            }
            uninstallResult = result;
        }

        /// <summary>
        /// Asks the validator whether the solution is installed and reports its LastError when one
        /// is set; on an exception it reports "Error" with IsInstalled false.
        /// </summary>
        public void CheckInstall(IDictionary<string, string> setupDetails,
            out CheckInstallResult checkInstallResult)
        {
            var sw = Stopwatch.StartNew();
            var result = new CheckInstallResult();
            try
            {
                _hpDeviceSetupDetails = _detailsFactory.Invoke(setupDetails);

                _logger.Deployment.Log(Vendor.Hp,
                    $"[{nameof(HpDeviceSetupHandler)}.{nameof(CheckInstall)}] called for device {_hpDeviceSetupDetails.DeviceId}");

                result.IsInstalled = _hpSettingsValidator.IsSolutionInstalled(_hpDeviceSetupDetails);

                // IsInstalled keeps the validator's answer even when LastError is set, so a result
                // can carry both a value and an error.
                if (!string.IsNullOrEmpty(_hpSettingsValidator.LastError))
                {
                    _logger.Deployment.LogError(Vendor.Hp,
                        $"[{nameof(HpDeviceSetupHandler)}.{nameof(CheckInstall)}] for device {_hpDeviceSetupDetails.DeviceId} " +
                        $"an Error occurred: {result.Error}");
                    result.Error = _hpSettingsValidator.LastError;
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(Vendor.Hp, e,
                    $"Exception caught in [{nameof(HpDeviceSetupHandler)}.{nameof(CheckInstall)}] for device {_hpDeviceSetupDetails?.DeviceId}");
                // Resets IsInstalled to false even if the validator had already answered true
                // before the exception.
                result.Error = "Error";
                result.IsInstalled = false;
            }
            sw.Stop();
            if (string.IsNullOrWhiteSpace(result.Error))
            {
                _metrics.Counter("MpsClientMfpHost", "CheckInstallSuccess", 1, tags: new[] { "HP" });
                _metrics.Histogram("MpsClientMfpHost", "CheckInstallTimeMillis", sw.ElapsedMilliseconds, tags: new[] { "HP" });
            }
            else
            {
                _metrics.Counter("MpsClientMfpHost", "CheckInstallSuccess", 0, tags: new[] { "HP" });
            }

            checkInstallResult = result;
        }

        /// <summary>
        /// Returns true when the validator accepts the firmware and otherwise builds the error text
        /// and returns false; it needs _hpDeviceSetupDetails to be set by the calling operation.
        /// </summary>
        private bool CheckDeviceFirmware(out string firmwareCheckError)
        {
            firmwareCheckError = "";

            string firmwareVersion;
            var passedFwCheck = _hpSettingsValidator.IsDeviceFirmwareVersionOk(_hpDeviceSetupDetails, out firmwareVersion);
            if (!passedFwCheck)
            {
                if (_hpSettingsValidator.Exception == null)
                {
                    // A reported version of "Not_Set" means no version was read, so the
                    // validator's own LastError is used; otherwise FAILED_MIN_FW_CHECK is
                    // formatted with the version as its argument.
                    firmwareCheckError = firmwareVersion == "Not_Set"? _hpSettingsValidator.LastError
                        : String.Format(ElteLix.Mps.Client.Mfp.Hp.Deployment.App_GlobalResources.GlobalResource.FAILED_MIN_FW_CHECK, firmwareVersion);
                }
                else
                {
                    // When the validator recorded an exception, its LastError is reported instead
                    // of the version message.
                    firmwareCheckError = _hpSettingsValidator.LastError;
                }

                return false;
            }
            return true;
        }
    }
}
