/*
 * Exercises the licence library with no key attached. The singleton LicenseManager returns empty
 * licence lists that it caches, and it throws when asked to acquire. License objects built from
 * hand-made box info map their fields and fail to acquire. Setting the private entry handle by
 * reflection makes IsAcquired true until ReleaseLicense clears it.
 */
using System.Reflection;
using CodeMeter;
using MELVENIX.Core.License.CodeMeter;
using MELVENIX.Core.License.CodeMeter.Exceptions;
using MELVENIX.Core.License.CodeMeter.HelperFiles;
using MELVENIX.Core.License.CodeMeter.Interfaces.Enums;
using Xunit;

namespace Security.Tests;

/// <summary>The licence library over the stand-in dongle API, where no key is attached.</summary>
public class LicenseTests
{
	[Fact]
	public void DongleAndNetworkLicenses_AreReadOnceAndEmptyWithoutAKey()
	{
		var manager = LicenseManager.Instance;

		var dongle = manager.GetDongleLicenses();
		var network = manager.GetNetworkLicenses();

		Assert.Empty(dongle);
		Assert.Empty(network);
		// Getting the same instance on a second call shows that each list is read once and then
		// kept.
		Assert.Same(dongle, manager.GetDongleLicenses());
		Assert.Same(network, manager.GetNetworkLicenses());
		// Dongle and network licences are held in separate collections, even when both are empty.
		Assert.NotSame(dongle, network);
	}

	[Fact]
	public void AcquireLicense_ThrowsWhenNoKeyHoldsTheProduct()
	{
		// With no key present, acquiring any product fails on key access.
		Assert.Throws<CouldNotAccesKeyException>(() => LicenseManager.Instance.AcquireLicense(Products.Unknown));
	}

	[Fact]
	public void RuntimeVersion_IsTheDongleApis()
	{
		Assert.Equal(typeof(Api).Assembly.GetName().Version, LicenseManager.Instance.CodeMeterRuntimeVersion);
	}

	/// <summary>
	/// Both test licences share every value except the access option, which alone decides the
	/// licence type.
	/// </summary>
	private static License NewLicense(CmAccessOption option) => new License(
		new LicenseInfo.BoxInfo { KeyNumber = "3-1234567", FirmCode = 6001455, AccessOption = option, FriendlyName = "Office", ProductCode = 42 },
		new CmBoxEntry { FeatureMap = 5, ExpirationDate = new DateTime(2027, 1, 1), FirmAccessCounter = 3, LicenseQuantity = 2 });

	[Fact]
	public void BoxInfo_IsMappedIntoALicence()
	{
		var dongle = NewLicense(CmAccessOption.CM_ACCESS_LOCAL);
		var network = NewLicense(CmAccessOption.CM_ACCESS_USEROPTION | CmAccessOption.CM_ACCESS_NETWORK);

		// CM_ACCESS_LOCAL maps to Dongle, and ProductCode 42 is cast straight to Products.
		Assert.Equal(("3-1234567", (Products)42, LicenseType.Dongle, "Office"), (dongle.KeyNumber, dongle.Product, dongle.TypeOfLicense, dongle.FriendlyName));
		// The tuple element types must match exactly (uint, DateTime, ushort, int), or the tuples
		// compare unequal.
		Assert.Equal((5u, new DateTime(2027, 1, 1), (ushort)3, 2), (dongle.FeatureMap, dongle.ExpirationDate.Value, dongle.FirmAccessCounter, dongle.LicenseQuantity));
		Assert.Equal(LicenseType.Network, network.TypeOfLicense);
		Assert.False(dongle.IsAcquired);
	}

	[Fact]
	public void Acquire_FailedAccessThrowsByErrorCodeAndLeavesTheLicenceUnacquired()
	{
		var dongle = NewLicense(CmAccessOption.CM_ACCESS_LOCAL);
		var network = NewLicense(CmAccessOption.CM_ACCESS_USEROPTION | CmAccessOption.CM_ACCESS_NETWORK);

		Assert.Throws<CouldNotAccesKeyException>(dongle.Acquire);
		// The dongle and network options fail with different exception types, each chosen from the
		// returned error code.
		Assert.Throws<CouldNotAcquireLicenseException>(network.Acquire);
		Assert.False(dongle.IsAcquired || network.IsAcquired);
		Assert.IsType<CouldNotAcquireLicenseException>(WibuCodeMeter.ToException(Api.CMERROR_ENTRY_NOT_FOUND));
		// An error code with no mapping falls back to UnExpectedException.
		Assert.IsType<UnExpectedException>(WibuCodeMeter.ToException(-1));
	}

	[Fact]
	public void IsAcquired_FollowsTheEntryHandle()
	{
		var license = NewLicense(CmAccessOption.CM_ACCESS_LOCAL);
		// Any non-null HCMSysEntry in the private handle is enough for IsAcquired to report true.
		typeof(License).GetProperty("_hcmse", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(license, new HCMSysEntry());
		Assert.True(license.IsAcquired);

		LicenseManager.Instance.ReleaseLicense(license);

		// ReleaseLicense clears the handle, so IsAcquired turns false again.
		Assert.False(license.IsAcquired);
	}
}
