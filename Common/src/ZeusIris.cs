/*
 * Native entry points loaded from a relative library path with the Cdecl calling convention.
 * Register uses them in a fixed order: open the USB device, do an SPI transfer on device 2 or set
 * the I2C address before a word transfer, then close. Each call returns a uint, and Register
 * checks it only for the I2C address and write calls, where 1 means failure.
 */
using System.Runtime.InteropServices;

namespace Common
{
	public class ZeusIris
	{
		/// <summary>
		/// The path is resolved on the first call, and if the library cannot be found that call
		/// throws DllNotFoundException.
		/// </summary>
		const string DllLocation = "Libraries\\TIHera.dll";

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_OpenUsbDevice();

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_CloseUsbDevice();

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_WritePort(int port0, int port1, int port2, int port3);

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_ReadPort(ref long data);

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_Write_SPI_DWORD(int device, int address, int word);

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_Read_SPI_DWORD(int device, int address, ref int word);

	

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_SetI2CDeviceAddress(int deviceAddress, int deviceType);

		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_WriteI2CWord(int dataAddress, int writeDataBuffer);


		[DllImport(DllLocation, CallingConvention = CallingConvention.Cdecl)]
		public static extern uint Hera_ReadI2CWord(int dataAddress,  ref int readDataBuffer);

	}
}
