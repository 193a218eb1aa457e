/*
 * Holds the summary of one estimate: professional id, technician, creation date, serial number,
 * state and warning type, filled in by EstimateViewModel.InitModel.
 */
using System;
using HouseProject.Core.Models;
using ReactiveUI;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class EstimateInfoViewModel : ReactiveObject
    {
        public string ProId { get; set; }

        public string Technician { get; set; }

        public DateTime Date { get; set; }

        public string Number { get; set; }

        public StateEstimate State { get; set; }

        public TypeWarning TypeWarning { get; set; }
    }
}
