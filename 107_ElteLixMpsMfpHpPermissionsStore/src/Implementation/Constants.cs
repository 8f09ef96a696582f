/*
 * Holds fixed values for a permissions store: a built-in JSON list of permission entries, a data
 * file name ending in .sqlite and a table name. No logic runs here, so the only behavior is how C#
 * initializes and binds each field. The JSON is an array of objects, each with an id, a name and a
 * localizedName object that pairs a culture code with a display value.
 */
namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation
{
    /// <summary>
    /// A plain class with only static members, so callers reach its values through the type name
    /// and never need an instance. Its two const fields and its static readonly field bind
    /// differently, as noted on each field.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// JSON array text of default permission entries, kept as a verbatim string so that each
        /// doubled quote becomes one quote character in the value. The tabs and line breaks inside
        /// the literal become part of the string, but JSON parsing ignores them. In every entry the
        /// localizedName code is en-US and its value repeats the name, so a new entry should keep
        /// both in step. Names are not unique: two entries are called Fax, each with its own id, so
        /// only the id picks out one entry.
        /// </summary>
        public static readonly string DefaultPermissions = @"[{
	""id"": ""56ce9217-377d-4d5c-a950-a2ad37c07882"",
	""name"": ""Job Log and Active Jobs"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Job Log and Active Jobs""
	}
},
{
	""id"": ""3c40cf32-1d3d-4051-9ba2-0a7b839b0288"",
	""name"": ""Details or Cancel any user's job"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Details or Cancel any user's job""
	}
},
{
	""id"": ""4068badd-7fa0-4c8f-b875-bf7e04dec26e"",
	""name"": ""Ability to Promote any user's job"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to Promote any user's job""
	}
},
{
	""id"": ""ef4dbcd9-34d5-46e2-af53-1bacda9e2a34"",
	""name"": ""Ability to view other specific users’ jobs in the Job Log"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to view other specific users’ jobs in the Job Log""
	}
},
{
	""id"": ""3dfe6950-5cf9-41c2-a3b2-6154868ab45d"",
	""name"": ""Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Settings""
	}
},
{
	""id"": ""a062b6d9-8475-4663-8bbf-c9ed15e8d460"",
	""name"": ""General"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""General""
	}
},
{
	""id"": ""defd075a-d6a7-498e-9efb-4b9465a8c091"",
	""name"": ""Date/Time"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Date/Time""
	}
},
{
	""id"": ""fdc59fb8-3a54-426d-9f5a-2d9087233bb0"",
	""name"": ""Energy Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Energy Settings""
	}
},
{
	""id"": ""b532012c-4017-472a-97d7-625f628bf75b"",
	""name"": ""Restore Factory Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Restore Factory Settings""
	}
},
{
	""id"": ""1a2d31a0-b6c8-4497-a708-707792bd2609"",
	""name"": ""Manage Supplies"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Manage Supplies""
	}
},
{
	""id"": ""8e5bbd50-c488-4791-9bd1-c84b339014e5"",
	""name"": ""Reset Supplies"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Reset Supplies""
	}
},
{
	""id"": ""74425807-8557-49ae-820c-ce203f15e96b"",
	""name"": ""Enable Device USB"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Enable Device USB""
	}
},
{
	""id"": ""cdd8157e-c605-473d-939b-98994607a436"",
	""name"": ""Display Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Display Settings""
	}
},
{
	""id"": ""4fdcd8b2-6e7e-44da-924a-85981a727c1b"",
	""name"": ""Networking"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Networking""
	}
},
{
	""id"": ""4692a241-8998-4aa8-9d31-1f8ccb43ea14"",
	""name"": ""Network Protocols"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Network Protocols""
	}
},
{
	""id"": ""3c06acc4-f0e9-4248-8933-4aa500cee7b8"",
	""name"": ""Copy/Print"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Copy/Print""
	}
},
{
	""id"": ""dceabb35-81d0-4c5f-a2f8-4c9c318b043b"",
	""name"": ""Print Quality"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Print Quality""
	}
},
{
	""id"": ""fbd10c44-f550-498a-bfa0-b7e634afa551"",
	""name"": ""Manage Stored Jobs"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Manage Stored Jobs""
	}
},
{
	""id"": ""7389ff49-20e5-41ff-9b96-5c1df60d7e67"",
	""name"": ""PCL and PostScript Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""PCL and PostScript Settings""
	}
},
{
	""id"": ""07799ea1-52ea-4cc8-8dbf-1458dc2f39d1"",
	""name"": ""Default Print Options"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Default Print Options""
	}
},
{
	""id"": ""d41cc382-c023-46dc-b722-4178a599901a"",
	""name"": ""Manage Trays"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Manage Trays""
	}
},
{
	""id"": ""7b8e9297-1c88-4316-b1c8-ed7a5b8eb4c7"",
	""name"": ""Enable Print from USB Drive"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Enable Print from USB Drive""
	}
},
{
	""id"": ""2565f335-e4ad-4cde-966d-30d9f3f1999f"",
	""name"": ""Scan/Digital Send"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Scan/Digital Send""
	}
},
{
	""id"": ""c980a35a-3e93-4971-b8c6-f76cbfbeedcf"",
	""name"": ""Digital Sending Software (DSS) Setup"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Digital Sending Software (DSS) Setup""
	}
},
{
	""id"": ""a639160a-7b18-4c02-b4a4-00b9026f00d6"",
	""name"": ""Email Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Email Settings""
	}
},
{
	""id"": ""52099d81-6fd5-481f-84ef-588c8ce39a3c"",
	""name"": ""Email Setup"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Email Setup""
	}
},
{
	""id"": ""74d83bcd-0cd0-4f89-aca5-39df93cb0b0d"",
	""name"": ""Network Folder Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Network Folder Settings""
	}
},
{
	""id"": ""4d1dc259-0d38-4bfd-b121-b11c22bc67bc"",
	""name"": ""Scan to USB Drive Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Scan to USB Drive Settings""
	}
},
{
	""id"": ""965dabb4-8d1a-42df-943a-74c368a4c144"",
	""name"": ""Fax"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Fax""
	}
},
{
	""id"": ""eca4c819-4f03-458c-9aff-62f4be730e0b"",
	""name"": ""Fax Send Settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Fax Send Settings""
	}
},
{
	""id"": ""1d370ecf-fb74-44ae-8934-39740a6911ed"",
	""name"": ""Support Tools"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Support Tools""
	}
},
{
	""id"": ""a9e3da1b-8173-419f-bd6a-2cc325567c4c"",
	""name"": ""Troubleshooting menu"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Troubleshooting menu""
	}
},
{
	""id"": ""e4835c1f-7f0e-446b-9fc2-f18ef145698f"",
	""name"": ""Retrieve Diagnostic Data"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Retrieve Diagnostic Data""
	}
},
{
	""id"": ""34876b06-05be-4044-b61c-40cca9dfe4cb"",
	""name"": ""Reports"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Reports""
	}
},
{
	""id"": ""7bb1b399-d731-4f3e-a013-82ce9ea9434f"",
	""name"": ""Configuration/Status Pages"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Configuration/Status Pages""
	}
},
{
	""id"": ""c4fc5dcf-d03f-46e0-8e42-085ec5c3c108"",
	""name"": ""Configuration Page"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Configuration Page""
	}
},
{
	""id"": ""7e162dc5-a9af-4af2-b3a3-48c2d6e6bb7b"",
	""name"": ""Usage Page"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Usage Page""
	}
},
{
	""id"": ""a12676bb-aa09-44bf-9608-a8d14cde50d7"",
	""name"": ""File Directory"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""File Directory""
	}
},
{
	""id"": ""f22bab25-0bde-4983-9e28-24e536f13981"",
	""name"": ""Fax Reports"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Fax Reports""
	}
},
{
	""id"": ""84fc50f6-338d-4f5c-baba-e3a90418f364"",
	""name"": ""Billing Codes Report"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Billing Codes Report""
	}
},
{
	""id"": ""5d1f0b3f-131e-4901-9807-a17d21ed11ba"",
	""name"": ""Blocked Fax List"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Blocked Fax List""
	}
},
{
	""id"": ""8591cb93-584c-43db-af22-eb9a817add9c"",
	""name"": ""Fax Activity Log"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Fax Activity Log""
	}
},
{
	""id"": ""d13fe446-6403-40c4-8f95-c734978d3dd3"",
	""name"": ""Last Fax Call Report"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Last Fax Call Report""
	}
},
{
	""id"": ""81fbf819-ac36-481d-8736-c66a20a3ce75"",
	""name"": ""Other Pages"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Other Pages""
	}
},
{
	""id"": ""978af7de-4501-4709-b4e6-ecc056d41917"",
	""name"": ""Supplies Status Page"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Supplies Status Page""
	}
},
{
	""id"": ""ff217942-3d41-4c9d-b270-a49b987fe104"",
	""name"": ""Color Usage Job Log"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Color Usage Job Log""
	}
},
{
	""id"": ""a5e59604-d216-4977-a901-4774fcacbcb4"",
	""name"": ""Supplies"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Supplies""
	}
},
{
	""id"": ""4443C06A-0B8A-4442-AAD7-AC773C9B9CEE"",
	""name"": ""App Gallery"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""App Gallery""
	}
},
{
	""id"": ""87550e5e-f927-11df-950b-00306e48bff7"",
	""name"": ""Print from Job Storage"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Print from Job Storage""
	}
},
{
	""id"": ""d544b0ba-a3fb-4911-a82b-bf4f891b3308"",
	""name"": ""Stored Faxes"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Stored Faxes""
	}
},
{
	""id"": ""a4dfaedc-7724-48ea-948a-5cd7b11407f0"",
	""name"": ""Delete protected jobs without entering the password or PIN"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Delete protected jobs without entering the password or PIN""
	}
},
{
	""id"": ""535ea693-db6d-4beb-b548-f1693460eab3"",
	""name"": ""Ability to view other specific users' jobs and folders"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to view other specific users' jobs and folders""
	}
},
{
	""id"": ""cedab422-33b3-4638-b6a1-604e54525215"",
	""name"": ""Copy"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Copy""
	}
},
{
	""id"": ""7deecd46-5c05-4ce7-9c23-0c6fa1d5fc01"",
	""name"": ""1-sided copy output"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""1-sided copy output""
	}
},
{
	""id"": ""8a31ba78-dd0d-11d9-83a3-00306e2bb999"",
	""name"": ""Make a Color Copy"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Make a Color Copy""
	}
},
{
	""id"": ""1fc3f42a-f887-461c-a27a-66a73156308a"",
	""name"": ""Load Copy Quick Set"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Load Copy Quick Set""
	}
},
{
	""id"": ""6b27ea0c-5311-4ce7-b0a8-aa4d21afe76b"",
	""name"": ""Save new Quick Set for Copy"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save new Quick Set for Copy""
	}
},
{
	""id"": ""57325ed2-49cd-4253-86f4-dc9af7103bda"",
	""name"": ""Save defaults for Copy and Scan to Job Storage"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save defaults for Copy and Scan to Job Storage""
	}
},
{
	""id"": ""e402dfff-566a-45c9-a0d3-18350436666e"",
	""name"": ""Ability to modify tray size and type settings"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to modify tray size and type settings""
	}
},
{
	""id"": ""12642a24-5e74-41a2-a154-20d20436abee"",
	""name"": ""Print from USB Drive"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Print from USB Drive""
	}
},
{
	""id"": ""44aa632b-cfa3-4c10-8cab-697a9bef610b"",
	""name"": ""Fax"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Fax""
	}
},
{
	""id"": ""922cd28d-77a8-47a8-85c4-f117f5f69c82"",
	""name"": ""Ability to edit the billing code"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the billing code""
	}
},
{
	""id"": ""8b99a8ad-9432-48a1-baca-22b0df6c65e4"",
	""name"": ""Load Fax Quick Set"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Load Fax Quick Set""
	}
},
{
	""id"": ""c33fdc04-682f-43ab-9f70-fdedfdc1d74b"",
	""name"": ""Save new Quick Set for Fax"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save new Quick Set for Fax""
	}
},
{
	""id"": ""016d46c6-5a3a-4646-910d-0ede122b949e"",
	""name"": ""Save defaults for Fax"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save defaults for Fax""
	}
},
{
	""id"": ""b8460c9e-43c8-4290-a0f8-8ce450867f09"",
	""name"": ""Email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Email""
	}
},
{
	""id"": ""5a707440-966b-4598-9c9b-29b08838d9a7"",
	""name"": ""Ability to edit the From field for email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the From field for email""
	}
},
{
	""id"": ""b35a7519-0680-46cd-834c-3096ab8a8692"",
	""name"": ""Ability to edit the To field for email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the To field for email""
	}
},
{
	""id"": ""eb70fc52-81a7-4261-9978-f31c09ed87dc"",
	""name"": ""Ability to edit the CC field for email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the CC field for email""
	}
},
{
	""id"": ""1502c3b6-db02-4010-ab27-a9a11f353ff0"",
	""name"": ""Ability to edit the BCC field for email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the BCC field for email""
	}
},
{
	""id"": ""e56b78b2-5081-4473-9761-f90c79cca974"",
	""name"": ""Ability to edit the Subject field for email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the Subject field for email""
	}
},
{
	""id"": ""1d073e3c-7bd1-4269-b029-4e26c17c65b8"",
	""name"": ""Ability to edit the body of an email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the body of an email""
	}
},
{
	""id"": ""d8a96619-9aba-4249-afac-b2db90d0ca8b"",
	""name"": ""Load Email Quick Set"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Load Email Quick Set""
	}
},
{
	""id"": ""5af2a754-d27c-40a4-a56d-2e7191def383"",
	""name"": ""Save new Quick Set for Email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save new Quick Set for Email""
	}
},
{
	""id"": ""d5e988c7-c39c-4e77-b53f-51c6fdea210a"",
	""name"": ""Save defaults for Scan to Email"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save defaults for Scan to Email""
	}
},
{
	""id"": ""900a0d59-533a-497e-8e89-2b5bc898d5cc"",
	""name"": ""Contacts"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Contacts""
	}
},
{
	""id"": ""ed979c88-86e4-422a-9842-6da6d53b431b"",
	""name"": ""Ability to edit a Speed Dial"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit a Speed Dial""
	}
},
{
	""id"": ""1047e094-c564-4bcc-8a14-370bfddfb796"",
	""name"": ""Ability to manage contacts in a Personal address book"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to manage contacts in a Personal address book""
	}
},
{
	""id"": ""6d777dcb-f62b-4cec-b536-c39078e14fc5"",
	""name"": ""Ability to manage contacts in shared address books"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to manage contacts in shared address books""
	}
},
{
	""id"": ""a3d696df-b7ff-4d3d-9969-5cd7f18c0c92"",
	""name"": ""Scan to SharePoint®"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Scan to SharePoint®""
	}
},
{
	""id"": ""19363c7c-235e-4c78-8be3-fb4673d59b25"",
	""name"": ""Ability to edit the SharePoint® path"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the SharePoint® path""
	}
},
{
	""id"": ""65acca51-619d-4e29-b1d0-6414e52f908b"",
	""name"": ""Scan to Network Folder"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Scan to Network Folder""
	}
},
{
	""id"": ""ee19ffb2-d93c-42ab-a23b-b868a63304a3"",
	""name"": ""Ability to edit the network folder path"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Ability to edit the network folder path""
	}
},
{
	""id"": ""3ecf76a7-4ebe-4265-8cdf-22f4f359daf9"",
	""name"": ""Load Scan to Network Folder Quick Set"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Load Scan to Network Folder Quick Set""
	}
},
{
	""id"": ""f753d9a7-c4fc-47c8-abd3-49d901528f29"",
	""name"": ""Save new Quick Set for Scan to Network Folder"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save new Quick Set for Scan to Network Folder""
	}
},
{
	""id"": ""f69557b5-82f6-4269-894c-1b4046a0a92a"",
	""name"": ""Save defaults for Scan to Network Folder"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save defaults for Scan to Network Folder""
	}
},
{
	""id"": ""09866970-7133-404f-bb20-440b9148e8e2"",
	""name"": ""Scan to USB Drive"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Scan to USB Drive""
	}
},
{
	""id"": ""1bd63e89-82c9-4360-82c6-1fe9b4241247"",
	""name"": ""Load Scan to USB Drive Quick Set"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Load Scan to USB Drive Quick Set""
	}
},
{
	""id"": ""4044fe20-84a3-4314-a708-35626144609b"",
	""name"": ""Save new Quick Set for Scan to USB Drive"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save new Quick Set for Scan to USB Drive""
	}
},
{
	""id"": ""00aed7aa-fc3b-4d18-81dd-e46365576f6a"",
	""name"": ""Save defaults for Scan to USB Drive"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Save defaults for Scan to USB Drive""
	}
},
{
	""id"": ""d6c8dbb4-0cea-4147-b8a7-0cffd9c3ca90"",
	""name"": ""Scan to Job Storage"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Scan to Job Storage""
	}
},
{
	""id"": ""573619b2-7527-48b7-9ef7-ea0dcca519b5"",
	""name"": ""Remote Scan Request"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Remote Scan Request""
	}
},
{
	""id"": ""68bccf58-bfd7-422e-9788-29a36dc061cd"",
	""name"": ""Print in color"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Print in color""
	}
},
{
	""id"": ""EE0DB66A-DEA1-4A9C-8F32-61930B6385AA"",
	""name"": ""Customize Colors"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""Customize Colors""
	}
},
{
	""id"": ""A935C131-CBE6-4d09-9AC2-624C12A9033B"",
	""name"": ""HP Command Center"",
	""localizedName"": {
		""code"": ""en-US"",
		""value"": ""HP Command Center""
	}
}]";

        /// <summary>
        /// File name with no directory part, so any path around it must come from elsewhere.
        /// Because it is a const, the compiler copies its value into every assembly that references
        /// it. If the name changes, those assemblies keep the old value until they are rebuilt.
        /// </summary>
        public const string DataFileName = "mps-mfp-hp-permissions.sqlite";
        /// <summary>
        /// Table name kept as a const, so like the file name its value is copied into callers at
        /// compile time. Code that splices this value into SQL text treats it as an identifier, not
        /// as a bound parameter.
        /// </summary>
        public const string HpPermissionsTableName = "hpPermissions";
    }
}
