/*
 * Supplies Digital11 receiver reads and writes on top of ReceiverServiceBase. Each Get...Request
 * builds a DirectRequest from the base class's builder, and the matching Get...FromRequest reads
 * the same control names back through GetValueExtractor. The detection pair decodes ear side,
 * receiver-change flag and preset size, while the write path stores a size normalized by
 * CreateCompatibleReceiver.
 */
namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
	using System;
	using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
	using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

	/// <summary>
	/// The D11ReceiverService implementation.
	/// </summary>
	public class D11ReceiverService : ReceiverServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="D11ReceiverService"/> class.
		/// </summary>
		/// <param name = "utilityFactory">The utility factory.</param>
		public D11ReceiverService(IUtilityFactory utilityFactory)
			: base(utilityFactory)
		{
		}

		/// <inheritdoc />
		public override CommunicationRequest GetArdInfoReadRequest()
		{
			return this.DirectRequestBuilder
				.WithControl("sf_ard_gain_att_active").AtLocation(RegisterMemoryLocation.Process).ReadRequest()
				.Build();
		}

		/// <inheritdoc />
		public override ARDInfoDto GetArdInfoFromRequest(CommunicationRequest request)
		{
			var isArdGainAttActive = this.GetValueExtractor(request).GetBooleanValue("sf_ard_gain_att_active", RegisterMemoryLocation.Process);
			// Only the gain-attenuation flag is read, so the second ARDInfoDto value is always
			// false here.
			return new ARDInfoDto(isArdGainAttActive, false);
		}

		/// <inheritdoc />
		public override CommunicationRequest GetReceiverDetectionInputDataRequest()
		{
			return this.DirectRequestBuilder
				.WithControl("sf_sys_hi_side").AtLocation(RegisterMemoryLocation.Process).ReadRequest()
				.WithControl("f_ard_rec_type_preset").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest()
				.WithControl("sf_ard_rec_changed").AtLocation(RegisterMemoryLocation.Process).ReadRequest()
				.Build();
		}

		/// <inheritdoc />
		public override ReceiverDetectionInputData GetReceiverDetectionInputDataFromRequest(CommunicationRequest request)
		{
			// Raw register values are cast straight to OneSide and ReceiverSize, with 0 as the
			// default for each unsigned read.
			var inputs = new ReceiverDetectionInputData
			{
				HiEarSide = (OneSide)this.GetValueExtractor(request).GetUnsignedValue("sf_sys_hi_side", RegisterMemoryLocation.Process, 0),
				ReceiverChangeDetected = this.GetValueExtractor(request).GetBooleanValue("sf_ard_rec_changed", RegisterMemoryLocation.Process),
				ReceiverType = (ReceiverSize)this.GetValueExtractor(request).GetUnsignedValue("f_ard_rec_type_preset", RegisterMemoryLocation.Persistent, 0)
			};

			// A device counts as RIC unless its preset is 0 or SizeDummy. For example, a raw
			// preset of 0 gives false.
			inputs.IsRicDevice = inputs.ReceiverType != ReceiverSize.SizeDummy && inputs.ReceiverType != 0;

			return inputs;
		}

		/// <inheritdoc />
		public override DirectRequest GetWriteReceiverRequest(Receiver receiver)
		{
			// The receiver is first normalized by CreateCompatibleReceiver from its side and size.
			// Only the resulting size is written, converted to uint, to f_ard_rec_type_preset
			// through the Ctrl mapping.
			Receiver compatibleReceiver = this.CreateCompatibleReceiver(receiver.ReceiverSide, receiver.ReceiverSize);
			return this.DirectRequestBuilder
				.WithControl("f_ard_rec_type_preset").AtLocation(ExchangeMapping.Ctrl).AtValue(Convert.ToUInt32(compatibleReceiver.ReceiverSize))
				.Build();
		}
	}
}
