using System;

namespace Belrelor
{
	public partial struct ManagedMMD
	{
		/// <summary>
		/// Frees the native record only when this view owns it; a borrowed view leaves it alone.
		/// </summary>
		public unsafe void Dispose()
		{
			if (ownsMMD && mmd != null)
			{
				Module1.fremod(mmd);
				mmd = null;
			}
		}

		/// <summary>
		/// Stores whole days since 1900-01-01 plus 2, so 1900-01-01 is stored as 2; null stores 0.
		/// </summary>
		public unsafe void PutFixedFieldDate(int index, DateTime? date)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			ushort days = 0;
			if (date.HasValue)
			{
				days = (ushort)((short)(int)date.GetValueOrDefault().Subtract(new DateTime(1900, 1, 1)).TotalDays + 2);
			}
			*(ushort*)Module1.fdget(ptr, (short)index, 2) = days;
		}

		/// <summary>
		/// Stores whole minutes since midnight; null stores 0.
		/// </summary>
		public unsafe void PutFixedFieldTime(int index, TimeSpan? time)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			ushort mins = 0;
			if (time.HasValue)
			{
				mins = (ushort)(int)time.GetValueOrDefault().TotalMinutes;
			}
			*(ushort*)Module1.fdget(ptr, (short)index, 2) = mins;
		}

		public unsafe void PutFixedFieldDateTime(int dateIndex, int timeIndex, DateTime? dateTime)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			ushort days = 0;
			ushort mins = 0;
			if (dateTime.HasValue)
			{
				DateTime value = dateTime.GetValueOrDefault();
				days = (ushort)(int)(value.Subtract(new DateTime(1900, 1, 1)).TotalDays + 2);
				mins = (ushort)(int)value.TimeOfDay.TotalMinutes;
			}
			*(ushort*)Module1.fdget(ptr, (short)dateIndex, 2) = days;
			*(ushort*)Module1.fdget(ptr, (short)timeIndex, 2) = mins;
		}
	}
}
