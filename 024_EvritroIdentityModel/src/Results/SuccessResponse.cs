/*
 * Empty ProtocolResponse subtype that Result uses as its success response.
 */
using IdentityModel.Client;

namespace Evritro.IdentityModel.Results;

public class SuccessResponse : ProtocolResponse
{
}
