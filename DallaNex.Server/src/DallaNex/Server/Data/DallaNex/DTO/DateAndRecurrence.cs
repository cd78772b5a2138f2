/*
 * Pairs a date with a recurrence id and gives the pair value equality. Two instances with the same
 * date and id count as one key in hashed collections.
 */
using System;
namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class DateAndRecurrence
    {
        private DateTime _Date;
        private int _RecurrenceId;

        public DateAndRecurrence() { }

        public DateAndRecurrence( DateTime date, int recurrenceId )
        {
            _Date = date;
            _RecurrenceId = recurrenceId;
        }

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public int RecurrenceId
        {
            get { return _RecurrenceId; }
            set { _RecurrenceId = value; }
        }

        public bool Equals( DateAndRecurrence other )
        {
            if( ReferenceEquals( null, other ) )
            {
                return false;
            }
            if( ReferenceEquals( this, other ) )
            {
                return true;
            }
            // DateTime.Equals compares ticks only, so the same instant with a different
            // DateTimeKind still matches.
            return other._Date.Equals( _Date ) && other._RecurrenceId == _RecurrenceId;
        }

        public override bool Equals( object obj )
        {
            if( ReferenceEquals( null, obj ) )
            {
                return false;
            }
            if( ReferenceEquals( this, obj ) )
            {
                return true;
            }
            // An exact type test, so an instance of a derived class never equals one of this
            // class.
            if( obj.GetType() != typeof ( DateAndRecurrence ) )
            {
                return false;
            }
            return Equals( ( DateAndRecurrence ) obj );
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked lets the product wrap on overflow instead of throwing. Both fields are
                // settable, so changing either while the object sits in a hashed set changes its
                // hash.
                return ( _Date.GetHashCode() * 397 ) ^ _RecurrenceId;
            }
        }
    }
}
